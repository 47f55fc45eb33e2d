/*
 * Builds the list of indexable insert shapes for display and a lookup from shape to display text.
 * GetListToolInsertSymbols creates one anonymous item per ToolInsertSymbols member, holding Value,
 * a localized Display, the shape letter as Symbol and a localized short Letter.
 * GetDictionaryToolInsertSymbol calls it with the None entry included and reads Value and Display
 * back by reflection into a ToolInsertSymbols-to-string map. Tool.SymbolUI does the same
 * reflective lookup for a single value.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using MidaTra.Properties;

namespace MidaTra.Tools
{
    public partial class Tool
    {
        /// <summary>
        /// Gets a lookup of every insert symbol and its user-interface friendly string.
        /// </summary>
        /// <returns>A dictionary of insert symbols and their display strings.</returns>
        public static Dictionary<ToolInsertSymbols, string> GetDictionaryToolInsertSymbol()
        {
            // Passing true adds the None entry, so the dictionary can resolve
            // ToolInsertSymbols.None too; the list is never empty, so items[0] always exists.
            List<object> items = new List<object>(GetListToolInsertSymbols(true));

            // Property handles are taken from the first item only. This works because every entry
            // is built with the same property names, types and order, so all share one anonymous
            // type; giving a single entry an extra property would make GetValue throw for items of
            // the other type.
            PropertyInfo piDisplay = items[0].GetType().GetProperty("Display");
            PropertyInfo piValue = items[0].GetType().GetProperty("Value");

            Dictionary<ToolInsertSymbols, string> ret = new Dictionary<ToolInsertSymbols, string>();

            foreach (object item in items)
            {
                // Dictionary.Add throws ArgumentException on a repeated key, so every Value in the
                // list must stay distinct.
                ret.Add((ToolInsertSymbols)piValue.GetValue(item, null), (string)piDisplay.GetValue(item, null));
            }

            return ret;
        }

        /// <summary>
        /// Gets all items in the format of Display/Value pair, where Display is the user-interface
        /// friendly string and Value is the insert symbol.
        /// </summary>
        /// <param name="ReturnNoneItem">If true, the first item will be an empty string item.</param>
        /// <returns>An array of display/value pairs of all insert symbol data.</returns>
        public static IEnumerable<object> GetListToolInsertSymbols(bool ReturnNoneItem = true)
        {
            List<object> lti = new List<object>();

            // The None entry has an empty Symbol but still gets a localized Display and Letter;
            // the default argument includes it.
            if (ReturnNoneItem)
            {
                lti.Add(new { Value = ToolInsertSymbols.None, Display = Resources.INSERT_SYMBOL_NONE, Symbol = "", Letter = Resources.INSERT_SYMBOL_NONE_SHORT });
            }

            // Entries run in letter order, and Symbol repeats the letter at the start of each enum
            // member name, e.g. "C" for C80Rhombic.
            lti.Add(new { Value = ToolInsertSymbols.A85Parallelogram, Display = Resources.INSERT_SYMBOL_A_85_PARALLELOGRAM, Symbol = "A", Letter = Resources.INSERT_SYMBOL_A_85_PARALLELOGRAM_SHORT });
            lti.Add(new { Value = ToolInsertSymbols.B82Parallelogram, Display = Resources.INSERT_SYMBOL_B_82_PARALLELOGRAM, Symbol = "B", Letter = Resources.INSERT_SYMBOL_B_82_PARALLELOGRAM_SHORT });
            lti.Add(new { Value = ToolInsertSymbols.C80Rhombic, Display = Resources.INSERT_SYMBOL_C_80_RHOMBIC, Symbol = "C", Letter = Resources.INSERT_SYMBOL_C_80_RHOMBIC_SHORT });
            lti.Add(new { Value = ToolInsertSymbols.D55Rhombic, Display = Resources.INSERT_SYMBOL_D_55_RHOMBIC, Symbol = "D", Letter = Resources.INSERT_SYMBOL_D_55_RHOMBIC_SHORT });
            lti.Add(new { Value = ToolInsertSymbols.E75Rhombic, Display = Resources.INSERT_SYMBOL_E_75_RHOMBIC, Symbol = "E", Letter = Resources.INSERT_SYMBOL_E_75_RHOMBIC_SHORT });
            lti.Add(new { Value = ToolInsertSymbols.HHexagonal, Display = Resources.INSERT_SYMBOL_H_HEXAGONAL, Symbol = "H", Letter = Resources.INSERT_SYMBOL_H_HEXAGONAL_SHORT });
            lti.Add(new { Value = ToolInsertSymbols.K55Parallelogram, Display = Resources.INSERT_SYMBOL_K_55_PARALLELOGRAM, Symbol = "K", Letter = Resources.INSERT_SYMBOL_K_55_PARALLELOGRAM_SHORT });
            lti.Add(new { Value = ToolInsertSymbols.LRectangular, Display = Resources.INSERT_SYMBOL_L_RECTANGULAR, Symbol = "L", Letter = Resources.INSERT_SYMBOL_L_RECTANGULAR_SHORT });
            lti.Add(new { Value = ToolInsertSymbols.M86Rhombic, Display = Resources.INSERT_SYMBOL_M_86_RHOMBIC, Symbol = "M", Letter = Resources.INSERT_SYMBOL_M_86_RHOMBIC_SHORT });
            lti.Add(new { Value = ToolInsertSymbols.OOctagonal, Display = Resources.INSERT_SYMBOL_O_OCTAGONAL, Symbol = "O", Letter = Resources.INSERT_SYMBOL_O_OCTAGONAL_SHORT });
            lti.Add(new { Value = ToolInsertSymbols.PPentagonal, Display = Resources.INSERT_SYMBOL_P_PENTAGONAL, Symbol = "P", Letter = Resources.INSERT_SYMBOL_P_PENTAGONAL_SHORT });
            lti.Add(new { Value = ToolInsertSymbols.RRound, Display = Resources.INSERT_SYMBOL_R_ROUND, Symbol = "R", Letter = Resources.INSERT_SYMBOL_R_ROUND_SHORT });
            lti.Add(new { Value = ToolInsertSymbols.SSquare, Display = Resources.INSERT_SYMBOL_S_SQUARE, Symbol = "S", Letter = Resources.INSERT_SYMBOL_S_SQUARE_SHORT });
            lti.Add(new { Value = ToolInsertSymbols.TTriangular, Display = Resources.INSERT_SYMBOL_T_TRIANGULAR, Symbol = "T", Letter = Resources.INSERT_SYMBOL_T_TRIANGULAR_SHORT });
            lti.Add(new { Value = ToolInsertSymbols.V35Rhombic, Display = Resources.INSERT_SYMBOL_V_35_RHOMBIC, Symbol = "V", Letter = Resources.INSERT_SYMBOL_V_35_RHOMBIC_SHORT });
            lti.Add(new { Value = ToolInsertSymbols.W80Hexagonal, Display = Resources.INSERT_SYMBOL_W_80_HEXAGONAL, Symbol = "W", Letter = Resources.INSERT_SYMBOL_W_80_HEXAGONAL_SHORT });

            // Without the None entry the array holds 16 shapes; with it, 17, None first.
            return lti.ToArray();
        }
    }
}
