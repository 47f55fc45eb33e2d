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
        /// Value is the boolean true or false.
        /// </summary>
        /// <param name="ReturntheAllItem">If true, a table entry with an empty string value will prepend the
        /// entries returned.</param>
        /// <returns>An array of display/value pairs of all centre cutting settings.</returns>
        public static IEnumerable<object> GetListToolCentreCutting(bool ReturntheAllItem = false)
        {
            List<object> lvi = new List<object>();

            if (ReturntheAllItem)
            {
                // The All item's Value is a string, not a bool, so it is a different anonymous
                // type from the two below. CentreCuttingUI therefore calls this list without it.
                lvi.Add(new { Value = "", Display = Resources.TOOL_CENTRE_CUTTING_ALL });
            }

            lvi.Add(new { Value = true, Display = Resources.TOOL_CENTRE_CUTTING_CENTRECUT });
            lvi.Add(new { Value = false, Display = Resources.TOOL_CENTRE_CUTTING_NOCENTRECUT });

            return lvi.ToArray();
        }
    }
}
