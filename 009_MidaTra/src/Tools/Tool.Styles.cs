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
        /// Value is the turn tool end- or side-cutting style.
        /// </summary>
        /// <returns>An array of display/value pairs of all turn tool styles.</returns>
        public static IEnumerable<object> GetListToolStyles()
        {
            List<object> lvi = new List<object>();

            // No empty item is offered. A tool with a null StyleID is treated as End when tip
            // offsets are calculated.
            lvi.Add(new { Value = ToolStyleIds.End, Display = Resources.TOOL_STYLE_END });
            lvi.Add(new { Value = ToolStyleIds.Side, Display = Resources.TOOL_STYLE_SIDE });

            return lvi.ToArray();
        }
    }
}
