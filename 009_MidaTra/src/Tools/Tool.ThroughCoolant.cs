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
        /// Value is the corresponding through-coolant setting.
        /// </summary>
        /// <returns>An array of display/value pairs of all coolant settings.</returns>
        public static IEnumerable<object> GetListToolThroughCoolant()
        {
            // No empty item is offered, so a form bound to this list cannot choose null.
            // ThroughCoolantUI returns null for a tool with no setting.
            List<object> lvi = new List<object>();

            lvi.Add(new { Value = ToolThroughCoolant.Off, Display = Resources.TOOL_THROUGHCOOLANT_OFF });
            lvi.Add(new { Value = ToolThroughCoolant.On, Display = Resources.TOOL_THROUGHCOOLANT_ON });
            lvi.Add(new { Value = ToolThroughCoolant.High, Display = Resources.TOOL_THROUGHCOOLANT_HIGH });

            return lvi.ToArray();
        }
    }
}
