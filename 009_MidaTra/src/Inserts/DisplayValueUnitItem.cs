/*
 * Pairs a value with its display text and unit.
 */
using ValriRix;

namespace MidaTra.Inserts
{
    public class DisplayValueUnitItem
    {
        public object Value { get; set; }

        public string Display { get; set; }

        public UnitID Unit { get; set; }

    }
}
