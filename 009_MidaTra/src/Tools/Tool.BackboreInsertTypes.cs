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
        /// Value is the backbore insert type.
        /// </summary>
        /// <returns>An array of display/value pairs of all backbore insert types.</returns>
        public static IEnumerable<object> GetListToolBackboreInsertTypes()
        {
            List<object> lvi = new List<object>();

            // The order Backbore, Backfacing matches codes 0 and 1, which the row constructor maps
            // from TL_INSERT_GEOMETRY_TYPE.
            lvi.Add(new { Value = ToolBackBoreInsertTypes.Backbore, Display = Resources.TOOL_BACKBORE_INSERTTYPE_BACKBORE });
            lvi.Add(new { Value = ToolBackBoreInsertTypes.Backfacing, Display = Resources.TOOL_BACKBORE_INSERTTYPE_BACKFACING });

            return lvi.ToArray();
        }
    }
}
