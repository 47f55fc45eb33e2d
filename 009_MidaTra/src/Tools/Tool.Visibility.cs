using System.Collections.Generic;
using System.Linq;
using MidaTra.Properties;

namespace MidaTra.Tools
{
    public partial class Tool
    {
        /// <summary>
        /// Returns a combobox collection set of objects with boolean visibility values and
        /// UI strings for rendering in the tool visibility filter combobox.
        /// </summary>
        /// <param name="ReturntheAnyItem">If true, an item with an empty string value is prepended.</param>
        public static IEnumerable<object> GetListToolVisibility(bool ReturntheAnyItem = false)
        {
            List<object> lvi = new List<object>();

            if (ReturntheAnyItem)
            {
                // This Value is an empty string, not a bool, so this item's anonymous type differs
                // from the two below. VisibleUI therefore asks for the list without it.
                lvi.Add(new { Value = "", Display = Resources.TOOL_VISIBILITY_ANY });
            }

            lvi.Add(new { Value = true, Display = Resources.TOOL_VISIBILITY_VISIBLE });
            lvi.Add(new { Value = false, Display = Resources.TOOL_VISIBILITY_INVISIBLE });

            return lvi.ToArray();
        }
    }
}
