/*
 * Fixes the behavior of Mathematics: swaps, text-to-number parsing that gives zero on bad input,
 * fixed-decimal text, and truncating, raising and rounding, including the mode-selecting Rounding.
 */
using Xunit;
using ObreRen.Sys;

namespace ObreRen.Tests
{
    // ---------------------------------------
    //	数値
    // ---------------------------------------
    public class MathematicsTests
    {
        [Fact]
        public void SwapAndOrder()
        {
            int a = 5, b = 2;
            Mathematics.Swap(ref a, ref b);
            Assert.Equal((2, 5), (a, b));
            decimal c = 3m, d = 1m;
            // SwapAsc puts the smaller value first, and a second call on values already in order
            // leaves them unchanged.
            Mathematics.SwapAsc(ref c, ref d);
            Assert.Equal((1m, 3m), (c, d));
            Mathematics.SwapAsc(ref c, ref d);
            Assert.Equal((1m, 3m), (c, d));
        }

        [Fact]
        public void ParsesNumbersAndHexWithZeroForBadInput()
        {
            Assert.Equal(123, Mathematics.toInt("123"));
            // Trailing junk makes the whole parse give 0, not a partial 12.
            Assert.Equal(0, Mathematics.toInt("12a"));
            Assert.Equal(0, Mathematics.toShort("x"));
            Assert.Equal(0L, Mathematics.toLong(""));
            Assert.Equal(1.5m, Mathematics.toDecimal("1.5"));
            Assert.Equal(0m, Mathematics.toDecimal("1.5.0"));
            Assert.Equal(0.0, Mathematics.toDouble("abc"));
            Assert.Equal(0f, Mathematics.toFloat("abc"));
            Assert.Equal(255L, Mathematics.toXDigit("ff"));
            Assert.Equal((short)32767, Mathematics.toXDigit16("7FFF"));
            Assert.Equal(0, Mathematics.toXDigit32("g1"));
        }

        [Fact]
        public void FixedDecimalText()
        {
            Assert.Equal("1.50", Mathematics.toString(1.5, 2));
            Assert.Equal("2", Mathematics.toString(2m, 0));
        }

        [Fact]
        public void OmitRaiseRoundAndRoundingModes()
        {
            Assert.Equal(2.0, Mathematics.Omit(2.9));
            // Omit truncates toward zero, while Raise goes away from zero, so -2.1 becomes -3.
            Assert.Equal(-2.0, Mathematics.Omit(-2.9));
            Assert.Equal(1.23m, Mathematics.Omit(1.239m, 2));
            Assert.Equal(-1.23, Mathematics.Omit(-1.239, 2), 10);
            Assert.Equal(2.0, Mathematics.Raise(2.0));
            Assert.Equal(3.0, Mathematics.Raise(2.1));
            Assert.Equal(-3.0, Mathematics.Raise(-2.1));
            Assert.Equal(-3m, Mathematics.Raise(-3m));
            Assert.Equal(1.2m, Mathematics.Raise(1.20m, 1));
            // 0.29 and 1.1 have no exact binary form, so these cases pin that a cut at two
            // decimals neither drops nor lifts them.
            Assert.Equal(0.29, Mathematics.Omit(0.29, 2));
            Assert.Equal(1.1, Mathematics.Raise(1.1, 2));
            Assert.Equal(1.01, Mathematics.Round(1.005, 2));
            // Halves round away from zero, unlike the to-even default of Math.Round.
            Assert.Equal(3.0, Mathematics.Round(2.5));
            Assert.Equal(-3m, Mathematics.Round(-2.5m));
            Assert.Equal(0.13m, Mathematics.Round(0.125m, 2));

            // The second argument picks the mode: 0 rounds, 1 truncates, 2 raises, and an unlisted
            // value such as 9 leaves the number as it is.
            Assert.Equal(13m, Mathematics.Rounding(12.5m, 0));
            Assert.Equal(5m, Mathematics.Rounding(5m, 2));
            Assert.Equal(2m, Mathematics.Rounding(2.6m, 1));
            Assert.Equal(3m, Mathematics.Rounding(2.4m, 2));
            Assert.Equal(2.4m, Mathematics.Rounding(2.4m, 9));
            // The third argument is the number of decimals kept, so 2.46 rounded to one decimal
            // gives 2.5.
            Assert.Equal(2.5m, Mathematics.Rounding(2.46m, 0, 1));
            Assert.Equal(2.4m, Mathematics.Rounding(2.46m, 1, 1));
            Assert.Equal(2.5m, Mathematics.Rounding(2.41m, 2, 1));
            Assert.Equal(2.5, Mathematics.Rounding(2.41, 2, 1), 10);
        }
    }
}
