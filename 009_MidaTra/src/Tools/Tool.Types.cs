using System.Collections.Generic;
using System.Linq;
using MidaTra.Properties;

namespace MidaTra.Tools
{
    public partial class Tool
    {
        /// <summary>
        /// Returns all items in the format of Display/Value pair, where 
        /// Display is the user-interface friendly string and 
        /// Value is the corresponding tool type.
        /// </summary>
        /// <param name="dontReturntheAnyItem">If true, the Any item is left out.</param>
        /// <returns>An array of display/value pairs of all tool types.</returns>
        public static IEnumerable<object> GetListToolTypes(bool dontReturntheAnyItem = false)
        {
            // The flag is inverted compared with the other lists. By default the Any item is
            // included and comes first, and passing true leaves it out.
            List<object> lvi = new List<object>();

            if (!dontReturntheAnyItem)
            {
                lvi.Add(new { Value = ToolTypes.Any, Display = Resources.TOOL_TYPE_ANY_LABEL });
            }

            // Filter's type-specific criteria key on Mill, Turn and Hole; Probe has none.
            lvi.Add(new { Value = ToolTypes.Mill, Display = Resources.TOOL_TYPE_MILL_LABEL });
            lvi.Add(new { Value = ToolTypes.Turn, Display = Resources.TOOL_TYPE_TURN_LABEL });
            lvi.Add(new { Value = ToolTypes.Hole, Display = Resources.TOOL_TYPE_HOLE_LABEL });
            lvi.Add(new { Value = ToolTypes.Probe, Display = Resources.TOOL_TYPE_PROBE_LABEL });

            return lvi.ToArray();
        }
    }
}
