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
        /// Value is the index in the MachiningDirection table that represents
        /// the hand data.
        /// </summary>
        /// <param name="ReturnNeutralItem">If true, outputs neutral hand data.</param>
        /// <returns>An array of display/value pairs of all tool hand data.</returns>
        public static IEnumerable<object> GetListToolHands(bool ReturnNeutralItem = true)
        {
            List<object> lti = new List<object>();

            // Left is always first, so items[0] always exists for the UI getters that read a
            // PropertyInfo from it. Neutral sits between Left and Right only when requested.
            lti.Add(new { Value = ToolHand.Left, Symbol = "L", Display = Resources.TOOL_HAND_LEFT });

            if (ReturnNeutralItem)
            {
                lti.Add(new { Value = ToolHand.Neutral, Symbol = "N", Display = Resources.TOOL_HAND_NEUTRAL });
            }

            lti.Add(new { Value = ToolHand.Right, Symbol = "R", Display = Resources.TOOL_HAND_RIGHT });

            return lti.ToArray();
        }
    }
}
