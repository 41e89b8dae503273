/*
 * Validates characters and strings against the kinds named in CharType. CheckChar and CheckString
 * switch on the kind and call one matching IsChar or IsStr method; CharType.String and any
 * unlisted value fall to default and pass. Most IsStr methods apply the matching IsChar test to
 * every char, so an empty string passes them. The regex-based katakana, hiragana, phone, postal
 * and mail checks need a match instead, and the date and time checks defer to DTime's parsers.
 */
using System;
using System.Text.RegularExpressions;

namespace ObreRen.Sys
{
    // ----------------------------------
    //	文字列・文字チェック処理
    //	bug サロゲートペア指定は未対応
    // ----------------------------------
    public class TextCheck
    {
        //	列挙型：推論対象を指定
        public enum CharType : short
        {
            /// <summary>
            /// String is 0 and has no case in either switch, so it accepts everything.
            /// </summary>
            String,
            Digit,				// 数値（-+0123456789）
            Realnum,			// 実数（-+0123456789.）
            XDigit,				// 16進数（0123456789ABCDEFabcdef）
            HalfNumber,			// 半角数字
            HalfAlpha,			// 半角英字
            HalfAlnum,			// 半角英数
            HalfKana,			// 半角カナ
            HalfPrint,			// 半角表示コード
            Katakana,			// カタカナ　半角カナを認める
            Hiragana,			// ひらがな
            Date,				// 日付
            Time,				// 時刻
            Tel,				// 電話番号ぽい
            Post,				// 郵便番号ぽい
            Mail,				// メールぽい
            Yen					// ￥マーク
        };

        /// <summary>
        /// Shift_JIS taken straight from the provider; only IsStrZenkaku and IsStrHankaku use it,
        /// to count bytes.
        /// </summary>
        private static System.Text.Encoding s_SJISEncoding =
                System.Text.CodePagesEncodingProvider.Instance.GetEncoding("Shift_JIS");

        // -------------------------
        //	(I/F) 文字をチェック
        // -------------------------
        public static bool CheckChar(Char c, CharType mode)
        {
            bool rv = false;

            // A single char can only be tested against the allowed characters: Date accepts digits
            // and '/' but says nothing about whether they form a date.
            switch (mode)
            {
                //	半角数字
                case CharType.HalfNumber:
                    rv = IsCharHalfNumber(c);
                    break;
                //	数値
                case CharType.Digit:
                    rv = IsCharDigit(c);
                    break;
                //	実数値
                case CharType.Realnum:
                    rv = IsCharRealnum(c);
                    break;
                //	16進数
                case CharType.XDigit:
                    rv = IsCharXDigit(c);
                    break;
                //	半角英字
                case CharType.HalfAlpha:
                    rv = IsCharHalfAlpha(c);
                    break;
                //	半角英数
                case CharType.HalfAlnum:
                    rv = IsCharHalfAlnum(c);
                    break;
                //	半角ｶﾅ
                case CharType.HalfKana:
                    rv = IsCharHalfKana(c);
                    break;
                //	半角表示コード
                case CharType.HalfPrint:
                    rv = IsCharHalfPrint(c);
                    break;
                //	カタカナ
                case CharType.Katakana:
                    rv = IsCharKatakana(c);
                    break;
                //	ひらがな
                case CharType.Hiragana:
                    rv = IsCharHiragana(c);
                    break;
                //	日付
                case CharType.Date:
                    rv = IsCharDate(c);
                    break;
                //	時刻
                case CharType.Time:
                    rv = IsCharTime(c);
                    break;
                //	電話
                case CharType.Tel:
                    rv = IsCharTel(c);
                    break;
                //	郵便
                case CharType.Post:
                    rv = IsCharPost(c);
                    break;
                //	メール
                case CharType.Mail:
                    rv = IsCharMail(c);
                    break;
                //	Yen
                case CharType.Yen:
                    rv = IsCharYen(c);
                    break;
                //
                default:
                    // CharType.String and values outside the enum land here and pass.
                    rv = true;
                    break;
            }
            return rv;
        }
        public static bool CheckString(string s, CharType mode)
        {
            bool rv = false;

            // Here Date, Time, Tel, Post and Mail test the full shape of the string rather than
            // one character.
            switch (mode)
            {
                //	半角数字
                case CharType.HalfNumber:
                    rv = IsStrHalfNumber(s);
                    break;
                //	数値
                case CharType.Digit:
                    rv = IsStrDigit(s);
                    break;
                //	実数値
                case CharType.Realnum:
                    rv = IsStrRealnum(s);
                    break;
                //	16進数
                case CharType.XDigit:
                    rv = IsStrXDigit(s);
                    break;
                //	半角英字
                case CharType.HalfAlpha:
                    rv = IsStrHalfAlpha(s);
                    break;
                //	半角英数
                case CharType.HalfAlnum:
                    rv = IsStrHalfAlnum(s);
                    break;
                //	半角ｶﾅ
                case CharType.HalfKana:
                    rv = IsStrHalfKana(s);
                    break;
                //	半角表示コード
                case CharType.HalfPrint:
                    rv = IsStrHalfPrint(s);
                    break;
                //	カタカナ
                case CharType.Katakana:
                    rv = IsStrKatakana(s);
                    break;
                //	ひらがな
                case CharType.Hiragana:
                    rv = IsStrHiragana(s);
                    break;
                //	日付
                case CharType.Date:
                    rv = IsStrDate(s);
                    break;
                //	時刻
                case CharType.Time:
                    rv = IsStrTime(s);
                    break;
                //	電話
                case CharType.Tel:
                    rv = IsStrTel(s);
                    break;
                //	郵便
                case CharType.Post:
                    rv = IsStrPost(s);
                    break;
                //	メール
                case CharType.Mail:
                    rv = IsStrMail(s);
                    break;
                //	円
                case CharType.Yen:
                    rv = IsStrYen(s);
                    break;
                //
                default:
                    rv = true;
                    break;
            }
            return rv;
        }


        // -------------------------------
        //	文字のチェック
        // -------------------------------
        // 半角数字
        public static bool IsCharHalfNumber(char c)
        {
            bool rv = false;
            if ('0' <= c && '9' >= c) rv = true;
            return rv;
        }
        // 数値
        public static bool IsCharDigit(char c)
        {
            bool rv = false;
            // The char test does not look at position, so signs are accepted anywhere: '1-2'
            // passes IsStrDigit.
            if ('0' <= c && '9' >= c
                || '-' == c || '+' == c)
                rv = true;
            return rv;
        }
        // 実数
        public static bool IsCharRealnum(char c)
        {
            bool rv = false;
            // Adds '.' to the Digit set without counting it, so '1.2.3' passes IsStrRealnum.
            if ('0' <= c && '9' >= c
                || '-' == c || '+' == c || '.' == c)
                rv = true;
            return rv;
        }
        // 16進数
        public static bool IsCharXDigit(char c)
        {
            bool rv = false;
            // Accepts hex letters in either case; no '0x' prefix.
            if ('0' <= c && '9' >= c || 'A' <= c && 'F' >= c || 'a' <= c && 'f' >= c)
                rv = true;
            return rv;
        }
        // 半角英字
        public static bool IsCharHalfAlpha(char c)
        {
            bool rv = false;
            // ASCII letters only; full-width Latin letters fail.
            if ('A' <= c && 'Z' >= c || 'a' <= c && 'z' >= c) rv = true;
            return rv;
        }
        // 半角英数
        public static bool IsCharHalfAlnum(char c)
        {
            bool rv = false;
            if ('A' <= c && 'Z' >= c || 'a' <= c && 'z' >= c || '0' <= c && '9' >= c)
                rv = true;
            return rv;
        }
        // 半角ｶﾅ
        //		0xFF65 65381	半角・全角形『・』
        //		0xFF66 65382	半角・全角形『ヲ』
        //		0xFF67 65383	半角・全角形『ァ』
        //		0xFF68 65384	半角・全角形『ィ』
        //		0xFF69 65385	半角・全角形『ゥ』
        //		0xFF6A 65386	半角・全角形『ェ』
        //		0xFF6B 65387	半角・全角形『ォ』
        //		0xFF6C 65388	半角・全角形『ャ』
        //		0xFF6D 65389	半角・全角形『ュ』
        //		0xFF6E 65390	半角・全角形『ョ』
        //		0xFF6F 65391	半角・全角形『ッ』
        //		0xFF70 65392	半角・全角形『ー』
        public static bool IsCharHalfKana(char c)
        {
            bool rv = false;
            // Accepts U+FF65 through U+FF9F, from the half-width middle dot listed above to the
            // half-width semi-voiced mark; U+FF61 to U+FF64 are outside this range.
            if (65381 <= c && 65439 >= c) rv = true;
            return rv;
        }
        // 半角表示コード
        // '20 = Space
        // '21 = !		'22 = "		'23 = #		'24 = $		'25 = %		'26 = &		'27 = '
        // '28 = (		'29 = )		'2a = *		'2b = +		'2c = ,		'2d = -		'2e = .		'2f = /
        // '30 = 0		'31 = 1		'32 = 2		'33 = 3		'34 = 4		'35 = 5		'36 = 6		'37 = 7
        // '38 = 8		'39 = 9		'3a = :		'3b = ; 	'3c = <		'3d = =		'3e = >		'3f = ?
        // '40 = @		'41 = A		'42 = B		'43 = C		'44 = D		'45 = E		'46 = F		'47 = G
        // '48 = H		'49 = I		'4a = J		'4b = K		'4c = L		'4d = M		'4e = N		'4f = O
        // '50 = P		'51 = Q		'52 = R		'53 = S		'54 = T		'55 = U		'56 = V		'57 = W
        // '58 = X		'59 = Y		'5a = Z		'5b = [		'5c = \		'5d = ] 	'5e = ^		'5f = _
        // '60 = `		'61 = a		'62 = b		'63 = c		'64 = d		'65 = e		'66 = f		'67 = g
        // '68 = h		'69 = i		'6a = j		'6b = k		'6c = l		'6d = m		'6e = n		'6f = o
        // '70 = p		'71 = q		'72 = r		'73 = s		'74 = t		'75 = u		'76 = v		'77 = w
        // '78 = x		'79 = y		'7a = z		'7b = {		'7c = |		'7d = } 	'7e = ~
        //
        public static bool IsCharHalfPrint(char c)
        {
            bool rv = false;
            // Accepts ASCII space through tilde, plus U+FF61 through U+FF9F, which covers the
            // whole IsCharHalfKana range and the four half-width marks before it. Tab and other
            // control chars fail.
            if (' ' <= c && '~' >= c || 65377 <= c && 65439 >= c) rv = true;
            return rv;
        }
        // カタカナ
        public static bool IsCharKatakana(char c)
        {
            bool rv = true;
            string s = c.ToString();
            // Builds a new Regex on each call. The one-char string must lie in the class's range ァ
            // to ヴ or be one of its two listed characters; with the anchors and '+', exactly that
            // one char has to match.
            Regex reg = new Regex(@"^[ァ-ヴ!ー]+$");

            if (!reg.IsMatch(s))
            {
                rv = false;
            }
            return rv;
        }
        // ひらがな
        public static bool IsCharHiragana(char c)
        {
            bool rv = true;
            string s = c.ToString();
            // Same shape as IsCharKatakana with the range ぁ to ん; katakana and half-width kana
            // fail.
            Regex reg = new Regex(@"^[ぁ-ん!ー]+$");

            if (!reg.IsMatch(s))
            {
                rv = false;
            }
            return rv;
        }
        // 日付
        public static bool IsCharDate(char c)
        {
            bool rv = false;
            // Digits and '/' only, the characters of the slashed and plain digit shapes that
            // DTime.toDate reads.
            if ('0' <= c && '9' >= c || '/' == c)
                rv = true;
            return rv;
        }
        // 時刻
        public static bool IsCharTime(char c)
        {
            bool rv = false;
            // Digits and ':' only, the characters of the shapes that DTime.toTime reads.
            if ('0' <= c && '9' >= c || ':' == c)
                rv = true;
            return rv;
        }
        // 電話
        public static bool IsCharTel(char c)
        {
            bool rv = false;
            // Digits and '-'; where the hyphens go is checked only by IsStrTel.
            if ('0' <= c && '9' >= c || '-' == c)
                rv = true;
            return rv;
        }
        // 郵便
        public static bool IsCharPost(char c)
        {
            bool rv = false;
            // Digits and '-'; where the hyphen goes is checked only by IsStrPost.
            if ('0' <= c && '9' >= c || '-' == c)
                rv = true;
            return rv;
        }
        // メール
        public static bool IsCharMail(char c)
        {
            // Every char that IsCharHalfPrint accepts passes, so a single char cannot show whether
            // text is a mail address.
            bool rv = true;
            // 半角表示文字を認める 工夫の余地あり
            rv = IsCharHalfPrint(c);
            return rv;
        }
        // 円
        public static bool IsCharYen(char c)
        {
            bool rv = false;
            // Digits, signs, ',' and '.'; the yen sign itself is not in this set.
            if ('0' <= c && '9' >= c
                || '-' == c || '+' == c || ',' == c || '.' == c)
                rv = true;
            return rv;
        }

        // -------------------------
        //	文字列のチェック
        // -------------------------
        // 半角数字
        public static bool IsStrHalfNumber(string s)
        {
            // rv starts true and the loop stops at the first failing char, so an empty string
            // passes. The loop-based IsStr methods below work the same way.
            bool rv = true;
            foreach (char c in s)
            {
                if (!IsCharHalfNumber(c))
                {
                    rv = false;
                    break;
                }
            }
            return rv;
        }
        // 数値
        public static bool IsStrDigit(string s)
        {
            bool rv = true;
            foreach (char c in s)
            {
                if (!IsCharDigit(c))
                {
                    rv = false;
                    break;
                }
            }
            return rv;
        }
        // 実数値
        public static bool IsStrRealnum(string s)
        {
            bool rv = true;
            foreach (char c in s)
            {
                if (!IsCharRealnum(c))
                {
                    rv = false;
                    break;
                }
            }
            return rv;
        }
        // 16進数
        public static bool IsStrXDigit(string s)
        {
            bool rv = true;
            foreach (char c in s)
            {
                if (!IsCharXDigit(c))
                {
                    rv = false;
                    break;
                }
            }
            return rv;
        }
        // 半角英字
        public static bool IsStrHalfAlpha(string s)
        {
            bool rv = true;
            foreach (char c in s)
            {
                if (!IsCharHalfAlpha(c))
                {
                    rv = false;
                    break;
                }
            }
            return rv;
        }
        // 半角英数
        public static bool IsStrHalfAlnum(string s)
        {
            bool rv = true;
            foreach (char c in s)
            {
                if (!IsCharHalfAlnum(c))
                {
                    rv = false;
                    break;
                }
            }
            return rv;
        }
        // 半角ｶﾅ
        public static bool IsStrHalfKana(string s)
        {
            bool rv = true;
            foreach (char c in s)
            {
                if (!IsCharHalfKana(c))
                {
                    rv = false;
                    break;
                }
            }
            return rv;
        }
        // 半角表示コード
        public static bool IsStrHalfPrint(string s)
        {
            bool rv = true;
            foreach (char c in s)
            {
                if (!IsCharHalfPrint(c))
                {
                    rv = false;
                    break;
                }
            }
            return rv;
        }
        // カタカナ
        public static bool IsStrKatakana(string s)
        {
            bool rv = true;
            // The '+' needs at least one char, so unlike the loop-based checks an empty string
            // fails. A single char outside the class fails the whole string.
            Regex reg = new Regex(@"^[ァ-ヴ!ー]+$");

            if (!reg.IsMatch(s))
            {
                rv = false;
            }
            return rv;
        }
        // ひらがな
        public static bool IsStrHiragana(string s)
        {
            bool rv = true;
            // 'あいう' and 'ありがとー' pass; a string containing a kanji fails.
            Regex reg = new Regex(@"^[ぁ-ん!ー]+$");

            if (!reg.IsMatch(s))
            {
                rv = false;
            }
            return rv;
        }
        // 日付
        public static bool IsStrDate(string s)
        {
            bool rv = true;
            // Passes when DTime.toDate returns any year but 1: '20240501' and '2024/05/01' pass,
            // while '2024-05-01' fails because it has ten chars and no slash.
            if (1 == DTime.toDate(s).Year) rv = false;
            return rv;
        }
        // 時刻
        public static bool IsStrTime(string s)
        {
            bool rv = true;
            // Passes '09:30' and '093015'. A parsed time-only string carries today's date, so year
            // 1 appears only when parsing failed.
            if (1 == DTime.toTime(s).Year) rv = false;
            return rv;
        }
        // 電話
        public static bool IsStrTel(string s)
        {
            bool rv = true;
            // Needs three hyphen-separated digit groups of 2 to 5, 1 to 4, and exactly 4 digits:
            // '03-1234-5678' and '090-1234-5678' pass, '0312345678' fails.
            Regex reg = new Regex(@"^[0-9]{2,5}-[0-9]{1,4}-[0-9]{4}$");

            if (!reg.IsMatch(s))
            {
                rv = false;
            }
            return rv;
        }
        // 郵便
        public static bool IsStrPost(string s)
        {
            bool rv = true;
            // Needs exactly three digits, a hyphen and four digits, such as '123-4567'; '1234567'
            // fails.
            Regex reg = new Regex(@"^[0-9]{3}[-][0-9]{4}$");

            if (!reg.IsMatch(s))
            {
                rv = false;
            }
            return rv;
        }
        // メール
        public static bool IsStrMail(string s)
        {
            bool rv = true;
            Regex reg = new Regex(@"\b[A-Z0-9._%+-]+@[A-Z0-9.-]+\.[A-Z]{2,4}\b", RegexOptions.IgnoreCase);

            if (!reg.IsMatch(s))
            {
                rv = false;
            }
            return rv;
        }
        // 円
        public static bool IsStrYen(string s)
        {
            bool rv = true;
            // '1,234' and '-1,234.50' pass; the positions of commas, signs and the point are not
            // checked.
            foreach (char c in s)
            {
                if (!IsCharYen(c))
                {
                    rv = false;
                    break;
                }
            }
            return rv;
        }

        //	文字列全角チェック
        public static bool IsStrZenkaku(string s)
        {
            // Every char must take 2 Shift_JIS bytes: 'あい' gives 4 bytes for length 2 and passes,
            // 'aあ' gives 3 and fails. An empty string gives 0 for 0 and passes.
            int l = s_SJISEncoding.GetByteCount(s);
            return (l == s.Length * 2);
        }

        //	文字列半角チェック
        public static bool IsStrHankaku(string s)
        {
            // Every char must take 1 byte, as ASCII and half-width katakana do: 'abｱ' passes and
            // 'aあ' fails. An empty string passes both this check and IsStrZenkaku.
            int l = s_SJISEncoding.GetByteCount(s);
            return (l == s.Length);
        }

    }
}
