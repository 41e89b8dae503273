/*
 * Checks Str's cuts by Shift-JIS bytes and by characters, its edge stripping, counting and
 * centring, its number and yen text, and its string swaps and comparisons.
 */
using Xunit;
using ObreRen.Sys;

namespace ObreRen.Tests
{
    // ---------------------------------------
    //	文字列処理
    // ---------------------------------------
    public class StrTests
    {
        [Fact]
        public void ShiftJisByteLengthAndCuts()
        {
            // Three kanji at 2 bytes each, three letters at 1 and a half-width kana at 1 make 10.
            Assert.Equal(10, Str.LenB("日本語abcｱ"));
            // The start is a 0-based byte offset, so bytes 2 to 5 are the second and third kanji.
            Assert.Equal("本語", Str.MidB("日本語abc", 2, 4));
            // A length past the end is clipped, and a start at the end gives an empty string.
            Assert.Equal("abc", Str.MidB("日本語abc", 6, 10));
            Assert.Equal("", Str.MidB("abc", 3, 1));
            Assert.Equal("日本語", Str.LeftB("日本語abc", 6));
            // Five bytes from the right are one kanji and three letters.
            Assert.Equal("語abc", Str.RightB("日本語abc", 5));
            Assert.Equal("日本", Str.RightB("日本", 9));
        }

        [Fact]
        public void CharacterCuts()
        {
            Assert.Equal("いう", Str.MidC("あいうえお", 1, 2));
            Assert.Equal("bc", Str.MidC("abc", 1, 10));
            Assert.Equal("", Str.MidC("abc", 3, 1));
            Assert.Equal("a", Str.LeftC("abc", 1));
            Assert.Equal("abc", Str.LeftC("abc", 5));
            Assert.Equal("de", Str.RightC("abcde", 2));
            Assert.Equal("ab", Str.RightC("ab", 5));
        }

        [Fact]
        public void StripCountAndCentre()
        {
            // Only the leading and trailing marks are removed, and the inner one stays.
            Assert.Equal("a*b", Str.RemoveChar("**a*b**", '*'));
            Assert.Equal("", Str.LRemoveChar("000", '0'));
            Assert.Equal("", Str.RRemoveChar("---", '-'));
            // Only the run at the start is counted, so the later 0 is ignored.
            Assert.Equal(2, Str.LCountChar("00120", '0'));
            Assert.Equal(3, Str.RCountChar("aaa", 'a'));
            Assert.Equal("  ab  ", Str.StrCenter(" ab ", 6));
            // A padding of 3 splits as 1 on the left and 2 on the right, and a string longer than
            // the width comes back uncut.
            Assert.Equal(" abc  ", Str.StrCenter("abc", 6));
            Assert.Equal("abcdef", Str.StrCenter("abcdef", 4));
        }

        [Fact]
        public void NumberAndYenTexts()
        {
            Assert.Equal("3.14", Str.RealnumString(3.14159, 2));
            Assert.Equal("2", Str.RealnumString(2.4, 0));
            Assert.Equal("1,234,567", Str.YenString(1234567));
            Assert.Equal("-1,234", Str.YenString(-1234L));
            Assert.Equal("1,234.50", Str.YenString(1234.5m, 2));
            // With no decimals, 1234.5 rounds up to 1,235.
            Assert.Equal("1,235", Str.YenString(1234.5, 0));
        }

        [Fact]
        public void SwapAndCompare()
        {
            string a = "b", b = "a";
            Str.SwapAsc(ref a, ref b);
            Assert.Equal(("a", "b"), (a, b));
            Str.Swap(ref a, ref b);
            Assert.Equal(("b", "a"), (a, b));
            Assert.Equal("abd", Str.Larger("abc", "abd"));
            Assert.Equal("abc", Str.Smaller("abd", "abc"));
            // With true, an empty string loses to the other string; with false, it sorts first and
            // is returned.
            Assert.Equal("b", Str.Smaller("", "b", true));
            Assert.Equal("a", Str.Smaller("a", "", true));
            Assert.Equal("", Str.Smaller("", "b", false));
        }
    }
}
