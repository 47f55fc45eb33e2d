/*
 * Builds two lookup lists for turning tool holder codes: style letters with an angle, and length
 * letters with a size. Each list is an array of anonymous objects whose Value is the enum member,
 * Turn is the code letter and Display is a localized resource string formatted with the entry's
 * number; styles add Angle, lengths add Unit and Size. The length list can be limited to the
 * imperial or metric set, and by default both sets are returned after a None entry.
 */
using System.Collections.Generic;
using System.Linq;
using MidaTra.Properties;

namespace MidaTra.Tools
{
    public partial class Tool
    {
        /// <summary>
        /// Returns all items in the format of Display/Value pair, where Display is the user-interface friendly string and 
        /// Value is the turning ANSI enumeration.
        /// </summary>
        /// <param name="ReturnNoneItem">If true, the first item will be an empty string item.</param>
        /// <returns>An array of display/value pairs of all turning ansi style data.</returns>
        public static IEnumerable<object> GetListToolTurnAnsiStyles(bool ReturnNoneItem = true)
        {
            // Every entry added below keeps the same property names, types and order as the None
            // entry, so the whole array shares one anonymous type and a PropertyInfo taken from
            // any item works on all of them, as the reflective lookups in Tool rely on for the
            // other lists.
            List<object> lti = new List<object>();

            if (ReturnNoneItem)
            {
                // None has an empty Turn letter and Angle 0.0; writing 0.0 rather than 0 keeps
                // Angle typed as double, matching the other entries.
                lti.Add(new { Value = ToolTurnAnsiStyles.None, Turn = "", Display = Resources.TOOL_TURN_ANSI_STYLE_NONE, Angle = 0.0 });
            }

            // Each angle is written twice, once as the string.Format argument for the text and
            // once as Angle, so both must change together; whether the number appears in Display
            // depends on the resource string containing a placeholder.
            lti.Add(new { Value = ToolTurnAnsiStyles.A90, Turn = "A", Display = string.Format(Resources.TOOL_TURN_ANSI_STYLE_A90, 90.0), Angle = 90.0 });
            lti.Add(new { Value = ToolTurnAnsiStyles.B75, Turn = "B", Display = string.Format(Resources.TOOL_TURN_ANSI_STYLE_B75, 75.0), Angle = 75.0 });
            // Several letters share an angle (A, C, F and G are all 90.0), so Angle cannot
            // identify a style; match on Value or Turn instead.
            lti.Add(new { Value = ToolTurnAnsiStyles.C90, Turn = "C", Display = string.Format(Resources.TOOL_TURN_ANSI_STYLE_C90, 90.0), Angle = 90.0 });
            lti.Add(new { Value = ToolTurnAnsiStyles.D45, Turn = "D", Display = string.Format(Resources.TOOL_TURN_ANSI_STYLE_D45, 45.0), Angle = 45.0 });
            lti.Add(new { Value = ToolTurnAnsiStyles.E60, Turn = "E", Display = string.Format(Resources.TOOL_TURN_ANSI_STYLE_E60, 60.0), Angle = 60.0 });
            lti.Add(new { Value = ToolTurnAnsiStyles.F90, Turn = "F", Display = string.Format(Resources.TOOL_TURN_ANSI_STYLE_F90, 90.0), Angle = 90.0 });
            lti.Add(new { Value = ToolTurnAnsiStyles.G90, Turn = "G", Display = string.Format(Resources.TOOL_TURN_ANSI_STYLE_G90, 90.0), Angle = 90.0 });
            // Half-degree styles such as H107_5 use an underscore for the decimal point in the
            // enum name, while Angle and the formatted text carry 107.5.
            lti.Add(new { Value = ToolTurnAnsiStyles.H107_5, Turn = "H", Display = string.Format(Resources.TOOL_TURN_ANSI_STYLE_H107_5, 107.5), Angle = 107.5 });
            lti.Add(new { Value = ToolTurnAnsiStyles.J93, Turn = "J", Display = string.Format(Resources.TOOL_TURN_ANSI_STYLE_J93, 93.0), Angle = 93.0 });
            lti.Add(new { Value = ToolTurnAnsiStyles.K75, Turn = "K", Display = string.Format(Resources.TOOL_TURN_ANSI_STYLE_K75, 75.0), Angle = 75.0 });
            lti.Add(new { Value = ToolTurnAnsiStyles.L95, Turn = "L", Display = string.Format(Resources.TOOL_TURN_ANSI_STYLE_L95, 95.0), Angle = 95.0 });
            lti.Add(new { Value = ToolTurnAnsiStyles.M50, Turn = "M", Display = string.Format(Resources.TOOL_TURN_ANSI_STYLE_M50, 50.0), Angle = 50.0 });
            lti.Add(new { Value = ToolTurnAnsiStyles.P117_5, Turn = "P", Display = string.Format(Resources.TOOL_TURN_ANSI_STYLE_P117_5, 117.5), Angle = 117.5 });
            // Q107_5 repeats the 107.5 angle of H under a different letter.
            lti.Add(new { Value = ToolTurnAnsiStyles.Q107_5, Turn = "Q", Display = string.Format(Resources.TOOL_TURN_ANSI_STYLE_Q107_5, 107.5), Angle = 107.5 });
            lti.Add(new { Value = ToolTurnAnsiStyles.R75, Turn = "R", Display = string.Format(Resources.TOOL_TURN_ANSI_STYLE_R75, 75.0), Angle = 75.0 });
            lti.Add(new { Value = ToolTurnAnsiStyles.S45, Turn = "S", Display = string.Format(Resources.TOOL_TURN_ANSI_STYLE_S45, 45.0), Angle = 45.0 });
            lti.Add(new { Value = ToolTurnAnsiStyles.U93, Turn = "U", Display = string.Format(Resources.TOOL_TURN_ANSI_STYLE_U93, 93.0), Angle = 93.0 });
            lti.Add(new { Value = ToolTurnAnsiStyles.V72_5, Turn = "V", Display = string.Format(Resources.TOOL_TURN_ANSI_STYLE_V72_5, 72.5), Angle = 72.5 });
            lti.Add(new { Value = ToolTurnAnsiStyles.X40, Turn = "X", Display = string.Format(Resources.TOOL_TURN_ANSI_STYLE_X40, 40.0), Angle = 40.0 });
            // The letters run in order with I, N, O, T and W absent, giving 20 styles, or 21 items
            // with the None entry.
            lti.Add(new { Value = ToolTurnAnsiStyles.Y85, Turn = "Y", Display = string.Format(Resources.TOOL_TURN_ANSI_STYLE_Y85, 85.0), Angle = 85.0 });
           
            // ToArray builds a fresh array on each call, so a caller can keep or reorder it
            // without affecting later calls.
            return lti.ToArray();
        }

        /// <summary>
        /// Returns all items in the format of Display/Value pair, where Display is the user-interface friendly string and 
        /// Value is the turning ANSI length enumeration.
        /// </summary>
        /// <param name="ReturnNoneItem">If true, the first item will be an empty string item.</param>
        /// <returns>An array of display/value pairs of all turning ansi length data.</returns>
        public static IEnumerable<object> GetListToolTurnAnsiLengths(bool ReturnNoneItem = true, UnitID Unit = UnitID.Any)
        {
            // Every entry shares one shape, Value, Display, Turn, Unit and Size, so all items have
            // the same anonymous type.
            List<object> lti = new List<object>();

            if (ReturnNoneItem)
            {
                // None is tagged UnitID.Any with Size 0.0 whichever Unit is requested.
                lti.Add(new { Value = ToolTurnAnsiLengths.None, Display = Resources.TOOL_TURN_ANSI_LENGTH_NONE, Turn = "", Unit = UnitID.Any, Size = 0.0 });
            }

            // UnitID.Any passes both tests, so the imperial block and then the metric block are
            // appended; any other UnitID value skips both and leaves at most the None entry.
            if (Unit == UnitID.Imperial || Unit == UnitID.Any)
            {
                // Size and the formatted text carry the same number. Sizes repeat across letters
                // (A and M both 4.0, B and N 4.5, C and P 5.0, D and R 6.0, V and W 3.5), so Size
                // alone does not identify a letter.
                lti.Add(new { Value = ToolTurnAnsiLengths.A, Display = string.Format(Resources.TOOL_TURN_ANSI_LENGTH_A, 4.0), Turn = "A", Unit = UnitID.Imperial, Size = 4.0 });
                lti.Add(new { Value = ToolTurnAnsiLengths.B, Display = string.Format(Resources.TOOL_TURN_ANSI_LENGTH_B, 4.5), Turn = "B", Unit = UnitID.Imperial, Size = 4.5 });
                lti.Add(new { Value = ToolTurnAnsiLengths.C, Display = string.Format(Resources.TOOL_TURN_ANSI_LENGTH_C, 5.0), Turn = "C", Unit = UnitID.Imperial, Size = 5.0 });
                lti.Add(new { Value = ToolTurnAnsiLengths.D, Display = string.Format(Resources.TOOL_TURN_ANSI_LENGTH_D, 6.0), Turn = "D", Unit = UnitID.Imperial, Size = 6.0 });
                lti.Add(new { Value = ToolTurnAnsiLengths.E, Display = string.Format(Resources.TOOL_TURN_ANSI_LENGTH_E, 7.0), Turn = "E", Unit = UnitID.Imperial, Size = 7.0 });
                lti.Add(new { Value = ToolTurnAnsiLengths.F, Display = string.Format(Resources.TOOL_TURN_ANSI_LENGTH_F, 8.0), Turn = "F", Unit = UnitID.Imperial, Size = 8.0 });
                lti.Add(new { Value = ToolTurnAnsiLengths.G, Display = string.Format(Resources.TOOL_TURN_ANSI_LENGTH_G, 5.5), Turn = "G", Unit = UnitID.Imperial, Size = 5.5 });
                lti.Add(new { Value = ToolTurnAnsiLengths.H, Display = string.Format(Resources.TOOL_TURN_ANSI_LENGTH_H, 5.625), Turn = "H", Unit = UnitID.Imperial, Size = 5.625 });
                lti.Add(new { Value = ToolTurnAnsiLengths.I, Display = string.Format(Resources.TOOL_TURN_ANSI_LENGTH_I, 3.0), Turn = "I", Unit = UnitID.Imperial, Size = 3.0 });
                lti.Add(new { Value = ToolTurnAnsiLengths.J, Display = string.Format(Resources.TOOL_TURN_ANSI_LENGTH_J, 5.3), Turn = "J", Unit = UnitID.Imperial, Size = 5.3 });
                lti.Add(new { Value = ToolTurnAnsiLengths.K, Display = string.Format(Resources.TOOL_TURN_ANSI_LENGTH_K, 14.0), Turn = "K", Unit = UnitID.Imperial, Size = 14.0 });
                lti.Add(new { Value = ToolTurnAnsiLengths.L, Display = string.Format(Resources.TOOL_TURN_ANSI_LENGTH_L, 6.8), Turn = "L", Unit = UnitID.Imperial, Size = 6.8 });
                lti.Add(new { Value = ToolTurnAnsiLengths.M, Display = string.Format(Resources.TOOL_TURN_ANSI_LENGTH_M, 4.0), Turn = "M", Unit = UnitID.Imperial, Size = 4.0 });
                lti.Add(new { Value = ToolTurnAnsiLengths.N, Display = string.Format(Resources.TOOL_TURN_ANSI_LENGTH_N, 4.5), Turn = "N", Unit = UnitID.Imperial, Size = 4.5 });
                lti.Add(new { Value = ToolTurnAnsiLengths.P, Display = string.Format(Resources.TOOL_TURN_ANSI_LENGTH_P, 5.0), Turn = "P", Unit = UnitID.Imperial, Size = 5.0 });
                lti.Add(new { Value = ToolTurnAnsiLengths.R, Display = string.Format(Resources.TOOL_TURN_ANSI_LENGTH_R, 6.0), Turn = "R", Unit = UnitID.Imperial, Size = 6.0 });
                lti.Add(new { Value = ToolTurnAnsiLengths.S, Display = string.Format(Resources.TOOL_TURN_ANSI_LENGTH_S, 7.0), Turn = "S", Unit = UnitID.Imperial, Size = 7.0 });
                lti.Add(new { Value = ToolTurnAnsiLengths.T, Display = string.Format(Resources.TOOL_TURN_ANSI_LENGTH_T, 8.0), Turn = "T", Unit = UnitID.Imperial, Size = 8.0 });
                lti.Add(new { Value = ToolTurnAnsiLengths.U, Display = string.Format(Resources.TOOL_TURN_ANSI_LENGTH_U, 5.5), Turn = "U", Unit = UnitID.Imperial, Size = 5.5 });
                lti.Add(new { Value = ToolTurnAnsiLengths.V, Display = string.Format(Resources.TOOL_TURN_ANSI_LENGTH_V, 3.5), Turn = "V", Unit = UnitID.Imperial, Size = 3.5 });
                lti.Add(new { Value = ToolTurnAnsiLengths.W, Display = string.Format(Resources.TOOL_TURN_ANSI_LENGTH_W, 3.5), Turn = "W", Unit = UnitID.Imperial, Size = 3.5 });
                lti.Add(new { Value = ToolTurnAnsiLengths.Y, Display = string.Format(Resources.TOOL_TURN_ANSI_LENGTH_Y, 3.75), Turn = "Y", Unit = UnitID.Imperial, Size = 3.75 });
                // The imperial block adds 23 entries.
                lti.Add(new { Value = ToolTurnAnsiLengths.Z, Display = string.Format(Resources.TOOL_TURN_ANSI_LENGTH_Z, 3.25), Turn = "Z", Unit = UnitID.Imperial, Size = 3.25 });
            }

            // With Unit Any each shared letter occurs twice, imperial first: a search for
            // ToolTurnAnsiLengths.A by Value alone finds Size 4.0, not 32.0, unless Unit is also
            // compared.
            if (Unit == UnitID.Metric || Unit == UnitID.Any)
            {
                // Metric sizes rise from A (32.0) to Y (500.0), with X the single entry out of
                // that sequence.
                lti.Add(new { Value = ToolTurnAnsiLengths.A, Display = string.Format(Resources.TOOL_TURN_ANSI_LENGTH_A, 32.0), Turn = "A", Unit = UnitID.Metric, Size = 32.0 });
                lti.Add(new { Value = ToolTurnAnsiLengths.B, Display = string.Format(Resources.TOOL_TURN_ANSI_LENGTH_B, 40.0), Turn = "B", Unit = UnitID.Metric, Size = 40.0 });
                lti.Add(new { Value = ToolTurnAnsiLengths.C, Display = string.Format(Resources.TOOL_TURN_ANSI_LENGTH_C, 50.0), Turn = "C", Unit = UnitID.Metric, Size = 50.0 });
                lti.Add(new { Value = ToolTurnAnsiLengths.D, Display = string.Format(Resources.TOOL_TURN_ANSI_LENGTH_D, 60.0), Turn = "D", Unit = UnitID.Metric, Size = 60.0 });
                lti.Add(new { Value = ToolTurnAnsiLengths.E, Display = string.Format(Resources.TOOL_TURN_ANSI_LENGTH_E, 70.0), Turn = "E", Unit = UnitID.Metric, Size = 70.0 });
                lti.Add(new { Value = ToolTurnAnsiLengths.F, Display = string.Format(Resources.TOOL_TURN_ANSI_LENGTH_F, 80.0), Turn = "F", Unit = UnitID.Metric, Size = 80.0 });
                lti.Add(new { Value = ToolTurnAnsiLengths.G, Display = string.Format(Resources.TOOL_TURN_ANSI_LENGTH_G, 90.0), Turn = "G", Unit = UnitID.Metric, Size = 90.0 });
                lti.Add(new { Value = ToolTurnAnsiLengths.H, Display = string.Format(Resources.TOOL_TURN_ANSI_LENGTH_H, 100.0), Turn = "H", Unit = UnitID.Metric, Size = 100.0 });
                lti.Add(new { Value = ToolTurnAnsiLengths.J, Display = string.Format(Resources.TOOL_TURN_ANSI_LENGTH_J, 110.0), Turn = "J", Unit = UnitID.Metric, Size = 110.0 });
                lti.Add(new { Value = ToolTurnAnsiLengths.K, Display = string.Format(Resources.TOOL_TURN_ANSI_LENGTH_K, 125.0), Turn = "K", Unit = UnitID.Metric, Size = 125.0 });
                lti.Add(new { Value = ToolTurnAnsiLengths.L, Display = string.Format(Resources.TOOL_TURN_ANSI_LENGTH_L, 140.0), Turn = "L", Unit = UnitID.Metric, Size = 140.0 });
                lti.Add(new { Value = ToolTurnAnsiLengths.M, Display = string.Format(Resources.TOOL_TURN_ANSI_LENGTH_M, 150.0), Turn = "M", Unit = UnitID.Metric, Size = 150.0 });
                lti.Add(new { Value = ToolTurnAnsiLengths.N, Display = string.Format(Resources.TOOL_TURN_ANSI_LENGTH_N, 160.0), Turn = "N", Unit = UnitID.Metric, Size = 160.0 });
                lti.Add(new { Value = ToolTurnAnsiLengths.P, Display = string.Format(Resources.TOOL_TURN_ANSI_LENGTH_P, 170.0), Turn = "P", Unit = UnitID.Metric, Size = 170.0 });
                lti.Add(new { Value = ToolTurnAnsiLengths.Q, Display = string.Format(Resources.TOOL_TURN_ANSI_LENGTH_Q, 180.0), Turn = "Q", Unit = UnitID.Metric, Size = 180.0 });
                lti.Add(new { Value = ToolTurnAnsiLengths.R, Display = string.Format(Resources.TOOL_TURN_ANSI_LENGTH_R, 200.0), Turn = "R", Unit = UnitID.Metric, Size = 200.0 });
                lti.Add(new { Value = ToolTurnAnsiLengths.S, Display = string.Format(Resources.TOOL_TURN_ANSI_LENGTH_S, 250.0), Turn = "S", Unit = UnitID.Metric, Size = 250.0 });
                lti.Add(new { Value = ToolTurnAnsiLengths.T, Display = string.Format(Resources.TOOL_TURN_ANSI_LENGTH_T, 300.0), Turn = "T", Unit = UnitID.Metric, Size = 300.0 });
                lti.Add(new { Value = ToolTurnAnsiLengths.U, Display = string.Format(Resources.TOOL_TURN_ANSI_LENGTH_U, 350.0), Turn = "U", Unit = UnitID.Metric, Size = 350.0 });
                lti.Add(new { Value = ToolTurnAnsiLengths.V, Display = string.Format(Resources.TOOL_TURN_ANSI_LENGTH_V, 400.0), Turn = "V", Unit = UnitID.Metric, Size = 400.0 });
                lti.Add(new { Value = ToolTurnAnsiLengths.W, Display = string.Format(Resources.TOOL_TURN_ANSI_LENGTH_W, 450.0), Turn = "W", Unit = UnitID.Metric, Size = 450.0 });
                // X is given Size 0.0, and that 0.0 is also what gets formatted into its Display
                // text.
                lti.Add(new { Value = ToolTurnAnsiLengths.X, Display = string.Format(Resources.TOOL_TURN_ANSI_LENGTH_X, 0.0), Turn = "X", Unit = UnitID.Metric, Size = 0.0 });
                lti.Add(new { Value = ToolTurnAnsiLengths.Y, Display = string.Format(Resources.TOOL_TURN_ANSI_LENGTH_Y, 500.0), Turn = "Y", Unit = UnitID.Metric, Size = 500.0 });
            }

            // With the defaults the array holds 1 None entry, 23 imperial and 23 metric entries,
            // 47 items in all; a single-unit request gives 24, or 23 without None.
            return lti.ToArray();
        }
    }
}
