/*
 * Pins the classes of TextCheck. CheckChar tests a single character against a class. CheckString
 * applies the class to a whole string, and for classes with a pattern, such as telephone,
 * postcode, mail, date and time, it checks the shape or the value. The Zenkaku and Hankaku checks
 * go by Shift-JIS width.
 */
using Xunit;
using ObreRen.Sys;

namespace ObreRen.Tests
{
    // ---------------------------------------
    //	文字列・文字チェック
    // ---------------------------------------
    public class TextCheckTests
    {
        [Fact]
        public void CharacterSetRules()
        {
            // Digit accepts a leading sign but no point, Realnum adds the point, and HalfNumber
            // rejects the sign.
            Assert.True(TextCheck.CheckString("-12", TextCheck.CharType.Digit));
            Assert.False(TextCheck.CheckString("1.2", TextCheck.CharType.Digit));
            Assert.True(TextCheck.CheckString("-1.2", TextCheck.CharType.Realnum));
            Assert.False(TextCheck.CheckString("-1", TextCheck.CharType.HalfNumber));
            Assert.True(TextCheck.CheckString("0aF", TextCheck.CharType.XDigit));
            Assert.False(TextCheck.CheckString("0g", TextCheck.CharType.XDigit));
            // HalfAlpha rejects digits, and HalfAlnum rejects the underscore.
            Assert.False(TextCheck.CheckString("ab1", TextCheck.CharType.HalfAlpha));
            Assert.False(TextCheck.CheckString("a_1", TextCheck.CharType.HalfAlnum));
            Assert.False(TextCheck.CheckString("アイ", TextCheck.CharType.HalfKana));
            // Half-width voiced marks, the small tsu, the long mark and the middle dot all count
            // as half-width kana, while full-width katakana does not.
            Assert.True(TextCheck.CheckString("ｶﾞｯｺｰ･ﾎﾟ", TextCheck.CharType.HalfKana));
            // HalfPrint covers the space, the tilde and half-width kana.
            Assert.True(TextCheck.CheckString("a~ ｱ", TextCheck.CharType.HalfPrint));
            Assert.False(TextCheck.CheckString("-1,234.5円", TextCheck.CharType.Yen));
            Assert.True(TextCheck.CheckString("何でも", TextCheck.CharType.String));

            Assert.True(TextCheck.CheckChar('+', TextCheck.CharType.Digit));
            Assert.False(TextCheck.CheckChar('.', TextCheck.CharType.Digit));
            Assert.True(TextCheck.CheckChar('ｱ', TextCheck.CharType.HalfKana));
            Assert.True(TextCheck.CheckChar('ア', TextCheck.CharType.Katakana));
            Assert.False(TextCheck.CheckChar('あ', TextCheck.CharType.Katakana));
            // The long mark ー passes for Hiragana as well as for Katakana.
            Assert.True(TextCheck.CheckChar('ー', TextCheck.CharType.Hiragana));
            // As a single character, '/' belongs to Date but not to Time.
            Assert.True(TextCheck.CheckChar('/', TextCheck.CharType.Date));
            Assert.False(TextCheck.CheckChar('/', TextCheck.CharType.Time));
            Assert.False(TextCheck.CheckChar('あ', TextCheck.CharType.Mail));
        }

        [Fact]
        public void PatternRules()
        {
            Assert.True(TextCheck.CheckString("カタカナー", TextCheck.CharType.Katakana));
            Assert.False(TextCheck.CheckString("カタかな", TextCheck.CharType.Katakana));
            Assert.True(TextCheck.CheckString("ひらがな", TextCheck.CharType.Hiragana));
            // An empty string fails even though it holds no wrong character.
            Assert.False(TextCheck.CheckString("", TextCheck.CharType.Hiragana));
            Assert.True(TextCheck.CheckString("03-1234-5678", TextCheck.CharType.Tel));
            // Hyphens are required: a postcode is 3 digits, then a hyphen, then 4 digits.
            Assert.False(TextCheck.CheckString("0312345678", TextCheck.CharType.Tel));
            Assert.True(TextCheck.CheckString("123-4567", TextCheck.CharType.Post));
            Assert.False(TextCheck.CheckString("1234-567", TextCheck.CharType.Post));
            Assert.True(TextCheck.CheckString("taro@example.com", TextCheck.CharType.Mail));
            Assert.False(TextCheck.CheckString("taro.example.com", TextCheck.CharType.Mail));
        }

        [Fact]
        public void DateAndTimeParsing()
        {
            Assert.True(TextCheck.CheckString("20240315", TextCheck.CharType.Date));
            // Month 13 fails, so a date is judged by its value and not only by its digits, and the
            // same holds for 25:00 as a time.
            Assert.False(TextCheck.CheckString("20241301", TextCheck.CharType.Date));
            Assert.True(TextCheck.CheckString("12:34", TextCheck.CharType.Time));
            Assert.False(TextCheck.CheckString("25:00", TextCheck.CharType.Time));
        }

        [Fact]
        public void FullAndHalfWidthInShiftJis()
        {
            // Zenkaku needs every character to be two bytes wide in Shift-JIS, so ＡＢＣ passes and
            // abc fails. Hankaku is the reverse and needs one byte per character.
            Assert.True(TextCheck.IsStrZenkaku("全角ＡＢＣ"));
            Assert.False(TextCheck.IsStrZenkaku("全角abc"));
            Assert.True(TextCheck.IsStrHankaku("ｱｲｳabc1"));
            Assert.False(TextCheck.IsStrHankaku("abcあ"));
        }
    }
}
