using System.Collections.Generic;
using System.Linq;
using MidaTra.Properties;

namespace MidaTra.Tools
{
    public partial class Tool
    {
        /// <summary>
        /// Returns a combobox collection set of objects with <see cref="T:ValriRix.ToolLocationIds" /> and
        /// UI strings for rendering in the tool inventory type, InStores, Allocated, or Unavailable.
        /// </summary>
        public static IEnumerable<object> GetListToolAssignments()
        {
            List<object> lvi = new List<object>();

            // No empty item is offered, so a null LocationID has no label. Filter matches
            // LocationID against these values.
            lvi.Add(new { Value = ToolLocationIds.InStores, Display = Resources.TOOL_ASSIGNMENT_INSTORE });
            lvi.Add(new { Value = ToolLocationIds.Allocated, Display = Resources.TOOL_ASSIGNMENT_ALLOCATED });
            lvi.Add(new { Value = ToolLocationIds.Unavailable, Display = Resources.TOOL_ASSIGNMENT_UNAVAILABLE });

            return lvi.ToArray();
        }
    }
}
