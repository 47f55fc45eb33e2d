/*
 * Supplies the sub-type choices for one tool category as arrays of anonymous Value/Display items,
 * with Value a ToolSubTypes member and Display a localized resource string. Mill, Turn, Hole and
 * Probe each have a fixed list, and the category argument selects which array is returned.
 */
using System.Collections.Generic;
using MidaTra.Properties;

namespace MidaTra.Tools
{
    public partial class Tool
    {
        /// <summary>
        /// Returns all items in the format of Display/Value pair, where 
        /// Display is the user-interface friendly string and 
        /// Value is the related tool sub type.
        /// </summary>
        /// <param name="ToolType">A tool category to filter the sub type result set.</param>
        /// <returns>An array of display/value pairs of all tool sub type data.</returns>
        public static IEnumerable<object> GetListToolSubTypes(ToolTypes ToolType)
        {
            // Stays null when no branch matches, for example ToolTypes.Any, so callers must check
            // for null before enumerating.
            IEnumerable<object> items = null;

            if (ToolType == ToolTypes.Mill)
            {
                // The order matches the integer codes the Tool constructor reads from
                // TL_TOOL_TYPE_MILL_ID, 0 for Endmill through 8 for Threadmill.
                items = new[]
                {
                    new { Value = ToolSubTypes.Endmill, Display = Resources.TOOL_SUBTYPE_MILL_ENDMILL },
                    new { Value = ToolSubTypes.Bullnose, Display = Resources.TOOL_SUBTYPE_MILL_BULLNOSE },
                    new { Value = ToolSubTypes.Ballnose, Display = Resources.TOOL_SUBTYPE_MILL_BALLNOSE },
                    new { Value = ToolSubTypes.SlotDrill, Display = Resources.TOOL_SUBTYPE_MILL_SLOTDRILL },
                    new { Value = ToolSubTypes.Taper, Display = Resources.TOOL_SUBTYPE_MILL_TAPER },
                    new { Value = ToolSubTypes.Facemill, Display = Resources.TOOL_SUBTYPE_MILL_FACEMILL },
                    new { Value = ToolSubTypes.TSlot, Display = Resources.TOOL_SUBTYPE_MILL_TSLOT },
                    new { Value = ToolSubTypes.Lollipop, Display = Resources.TOOL_SUBTYPE_MILL_LOLLIPOP },
                    new { Value = ToolSubTypes.Threadmill, Display = Resources.TOOL_SUBTYPE_MILL_THREADMILL },
                };
            }
            else if (ToolType == ToolTypes.Turn)
            {
                // The order matches the constructor's TL_TOOL_TYPE_TURN_ID codes, 0 for Turn
                // through 7 for ExtThread.
                items = new[]
                {
                    new { Value = ToolSubTypes.Turn, Display = Resources.TOOL_SUBTYPE_TURN_TURN },
                    new { Value = ToolSubTypes.TurnBore, Display = Resources.TOOL_SUBTYPE_TURN_BORE },
                    new { Value = ToolSubTypes.IntGroove, Display = Resources.TOOL_SUBTYPE_TURN_INTERNALGROOVE },
                    new { Value = ToolSubTypes.ExtGroove, Display = Resources.TOOL_SUBTYPE_TURN_EXTERNALGROOVE },
                    new { Value = ToolSubTypes.IntParting, Display = Resources.TOOL_SUBTYPE_TURN_INTERNALPARTING },
                    new { Value = ToolSubTypes.ExtParting, Display = Resources.TOOL_SUBTYPE_TURN_EXTERNALPARTING },
                    new { Value = ToolSubTypes.IntThread, Display = Resources.TOOL_SUBTYPE_TURN_INTERNALTHREAD },
                    new { Value = ToolSubTypes.ExtThread, Display = Resources.TOOL_SUBTYPE_TURN_EXTERNALTHREAD },
                };
            }
            else if (ToolType == ToolTypes.Hole)
            {
                // The order matches the constructor's TL_TOOL_TYPE_HOLE_ID codes, 0 for Drill
                // through 7 for BackBore.
                items = new[]
                {
                    new { Value = ToolSubTypes.Drill, Display = Resources.TOOL_SUBTYPE_HOLE_DRILL },
                    new { Value = ToolSubTypes.Ream, Display = Resources.TOOL_SUBTYPE_HOLE_REAM },
                    new { Value = ToolSubTypes.Tap, Display = Resources.TOOL_SUBTYPE_HOLE_TAP },
                    new { Value = ToolSubTypes.HoleBore, Display = Resources.TOOL_SUBTYPE_HOLE_BORE },
                    new { Value = ToolSubTypes.Countersink, Display = Resources.TOOL_SUBTYPE_HOLE_COUNTERSINK },
                    new { Value = ToolSubTypes.CentreDrill, Display = Resources.TOOL_SUBTYPE_HOLE_CENTREDRILL },
                    new { Value = ToolSubTypes.SpotDrill, Display = Resources.TOOL_SUBTYPE_HOLE_SPOTDRILL },
                    new { Value = ToolSubTypes.BackBore, Display = Resources.TOOL_SUBTYPE_HOLE_BACKBORE },
                };
            }
            else if (ToolType == ToolTypes.Probe)
            {
                // Probe has a single sub type, matching the constructor's only probe code, 0.
                items = new[]
                {
                    new { Value = ToolSubTypes.Probe, Display = Resources.TOOL_SUBTYPE_PROBE_PROBE },
                };
            }

            // The anonymous-type array converts to IEnumerable<object> through array covariance;
            // unlike the other list builders, no None or Any entry is ever prepended.
            return items;
        }
    }
}
