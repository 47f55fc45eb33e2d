using System.Globalization;
using System.Threading;
using ValriRix;
using Xunit;

namespace ValriRix.Tests
{
    public class UnitsTests
    {
        public UnitsTests()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        [Fact]
        public void StoredMeasureGivesItsValueInMillimetresAndInches()
        {
            // A measure as the tools store it (DataContract XML), read back through ExtensionMethods.
            var xml = "<Measure xmlns=\"http://schemas.datacontract.org/2004/07/ValriRix\">" +
                      "<InterfaceUse>1 1/2</InterfaceUse><Unit>in</Unit></Measure>";
            var measure = xml.GetObjectXml<Measure>();

            Assert.Equal(38.1, measure.ValueInMillimetres, 9);
            Assert.Equal(1.5, measure.ValueInInches, 9);
            Assert.True(measure.IsInches);
            Assert.Equal("1 1/2in", measure.ToString());
        }

        [Fact]
        public void DimensionTextIsConvertedByTheUnitItCarries()
        {
            Assert.Equal(20, DimensionUnitsHandler.EvalDimensionToMillimetres("2cm"), 9);
            Assert.Equal(1500, DimensionUnitsHandler.EvalDimensionToMillimetres("1.5 m"), 9);
            // An explicit unit wins over the one in the text; text without a unit is millimetres.
            Assert.Equal(50.8, DimensionUnitsHandler.EvalDimensionToMillimetres("2mm", "in"), 9);
            Assert.Equal(7, DimensionUnitsHandler.EvalDimensionToMillimetres("7"), 9);
            // A zero denominator counts as zero rather than failing.
            Assert.Equal(25.4, DimensionUnitsHandler.EvalDimensionToMillimetres("1 3/0\""), 9);
            Assert.Equal("in", DimensionUnitsHandler.GetInterfaceUnit("3 inches"));
            Assert.Equal("1 1/2", DimensionUnitsHandler.GetValueString("1 1/2in"));
            Assert.Equal(100, DimensionUnitsHandler.EvalMillimetreToUnit(2540, "in"), 9);
            Assert.Equal(0, DimensionUnitsHandler.EvalMillimetreToUnit(2540, "ft"));
            Assert.Equal(38.1, DimensionUnitsHandler.EvalInchToUnit(1.5, "mm"), 9);
            Assert.Equal(new[] { "mm", "cm", "m", "in" }, DimensionUnitsHandler.GetDistinctInterfaceUnits());
        }

        [Fact]
        public void UIStringRoundsUpOnlyWhenAsked()
        {
            Assert.Equal("2.13", 2.121.ToUIString(roundUp: true));
            Assert.Equal("2.12", 2.121.ToUIString());
            // Binary noise (2.1 * 100 = 210.00000000000003) is not rounded up.
            Assert.Equal("2.10", 2.1.ToUIString(roundUp: true));
            // Millimetres take their own decimal places and the unit is appended.
            Assert.Equal("1.001mm", 1.0001.ToUIString(true, "mm"));
        }
    }
}
