using System.Collections.Generic;
using System.Linq;
using MidaTra.Properties;

namespace MidaTra.Tools
{
    public partial class Tool
    {
        /// <summary>
        /// Returns all items in the format of Display/Value pair, where Display is the user-interface
        /// friendly string and Value is the wiper style.
        /// </summary>
        /// <param name="ReturnNoneItem">If true, the first item will be an empty string item.</param>
        /// <returns>An array of display/value pairs of all wiper style data.</returns>
        public static IEnumerable<object> GetListToolWiperStyles(bool ReturnNoneItem = true)
        {
            List<object> lti = new List<object>();

            if (ReturnNoneItem)
            {
                // The order None, AWG, WG, WF, WM, WR, WK matches codes 0 to 6, which the row
                // constructor maps from TL_WIPER_STYLE_ID.
                lti.Add(new { Value = ToolWiperStyles.None, Display = Resources.TOOL_WIPER_STYLE_NONE });
            }

            lti.Add(new { Value = ToolWiperStyles.AWG, Display = Resources.TOOL_WIPER_STYLE_AWG });
            lti.Add(new { Value = ToolWiperStyles.WG, Display = Resources.TOOL_WIPER_STYLE_WG });
            lti.Add(new { Value = ToolWiperStyles.WF, Display = Resources.TOOL_WIPER_STYLE_WF });
            lti.Add(new { Value = ToolWiperStyles.WM, Display = Resources.TOOL_WIPER_STYLE_WM });
            lti.Add(new { Value = ToolWiperStyles.WR, Display = Resources.TOOL_WIPER_STYLE_WR });
            lti.Add(new { Value = ToolWiperStyles.WK, Display = Resources.TOOL_WIPER_STYLE_WK });

            return lti.ToArray();
        }

    }
}
