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
        /// Value is the tap types.
        /// </summary>
        /// <returns>An array of display/value pairs of all tap types.</returns>
        public static IEnumerable<object> GetListToolTapTypes()
        {
            List<object> lvi = new List<object>();

            // The order Undefined, Rigid, Floating matches codes 0, 1 and 2, which the row
            // constructor maps from TL_TAP_TYPE.
            lvi.Add(new { Value = ToolTapTypes.Undefined, Display = Resources.TOOL_TAPTYPE_UNDEFINED });
            lvi.Add(new { Value = ToolTapTypes.Rigid, Display = Resources.TOOL_TAPTYPE_RIGID });
            lvi.Add(new { Value = ToolTapTypes.Floating, Display = Resources.TOOL_TAPTYPE_FLOATING });

            return lvi.ToArray();
        }
    }
}
