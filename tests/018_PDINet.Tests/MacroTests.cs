/*
 * Checks PDI's managed macro helpers: the arc direction swap, degree and radian conversion
 * compared with Nearly, BETWEEN with bounds in either order plus a tolerance, and QUANTIZE
 * rounding a value in place to a step.
 */
using Xunit;

namespace PDINet.Tests
{
    /// <summary>
    /// The PDI macro functions are plain managed code; everything else in PDINet calls the host.
    /// </summary>
    public class MacroTests
    {
        [Fact]
        public void SwapDirInvertsArcDirection()
        {
            Assert.Equal((short)Direction.ANTICLOCKWISE, PDI.SWAP_DIR(Direction.CLOCKWISE));
            Assert.Equal((short)Direction.CLOCKWISE, PDI.SWAP_DIR(Direction.ANTICLOCKWISE));
        }

        [Fact]
        public void AngleConversionsRoundTrip()
        {
            Assert.True(PDI.Nearly(System.Math.PI, PDI.DTOR(180)));
            Assert.True(PDI.Nearly(22.5, PDI.RTOD(PDI.DTOR(22.5))));
        }

        [Fact]
        public void BetweenAcceptsBoundsInEitherOrderWithTolerance()
        {
            // 10.05 lies 0.05 above the upper bound 10, within the 0.1 tolerance; 10.2 lies 0.2
            // beyond it.
            Assert.True(PDI.BETWEEN(10.05, 10, 0, 0.1));
            Assert.False(PDI.BETWEEN(10.2, 10, 0, 0.1));
        }

        [Fact]
        public void QuantizeRoundsToNearestMultipleAwayFromZero()
        {
            double v = 0.37, w = -0.37;
            // 0.37 is 1.48 steps of 0.25 and rounds to one step; -0.37 mirrors it to -0.25.
            PDI.QUANTIZE(ref v, 0.25);
            PDI.QUANTIZE(ref w, 0.25);
            Assert.Equal(0.25, v);
            Assert.Equal(-0.25, w);
        }
    }
}
