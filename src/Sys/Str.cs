/*
 * String helpers that measure and cut text either by Shift_JIS byte count or by UTF-16 char count.
 * They also trim or count a repeated character at either end, center text, and format numbers with
 * grouping and fixed decimals. The byte-based methods encode the whole string once, clamp the
 * requested range to the byte array, and decode that slice. The char-based methods apply the same
 * clamping to Substring.
 */
using System;
using System.Text;

namespace ObreRen.Sys
{
    // ---------------------------------------
    //	概要:	文字列処理共通クラス群
    //	備考:	サロゲートペアの対応
    // ---------------------------------------

    public class Str
    {
        // --------------------------------------------
        // --------------------------------------------
        private static System.Text.Encoding SJISEncoding =
                System.Text.CodePagesEncodingProvider.Instance.GetEncoding("Shift_JIS");

        //---------------------------------------
        //(I/F)	SJISでBYTE計算
        //---------------------------------------
        public static int LenB(string s)
        {
            // The encoding comes from CodePagesEncodingProvider directly, so no provider
            // registration is needed. ASCII and half-width katakana take 1 byte each and most
            // full-width characters take 2, so 'Aあ' gives 3.
            return SJISEncoding.GetByteCount(s);
        }

        // --------------------------------------------
        //	MidB:
        //		SJISで文中 バイト数切り取り
        //		bug サロゲートペアは4バイト位だと思う
        // --------------------------------------------
        public static string MidB(string s, int iStart, int count)
        {
            byte[] bytes = SJISEncoding.GetBytes(s);
            string rsl = "";
            // A start at or past the end returns an empty string; otherwise count is clamped to
            // the bytes left. With 'ABC', start 1 and count 5 give 'BC'. Offsets are in bytes, so
            // with 'Aあ', start 1 and count 2 cover 'あ'.
            if (iStart < bytes.Length)
            {
                int d = bytes.Length - iStart;
                if (d < count)
                {
                    count = d;
                }
                rsl = SJISEncoding.GetString(bytes, iStart, count);
            }
            return rsl;
        }

        // --------------------------------------------
        //	LeftB:
        //		SJISで左側バイト数切り取り
        // --------------------------------------------
        public static string LeftB(string s, int count)
        {
            return MidB(s, 0, count);
        }

        // --------------------------------------------
        //	RightB:
        //		SJISで右側バイト数切り取り
        // --------------------------------------------
        public static string RightB(string s, int count)
        {
            byte[] bytes = SJISEncoding.GetBytes(s);
            string rsl = "";
            // count is clamped to the byte length, so asking for more than exists returns the
            // whole string; 'Aあ' with count 2 gives 'あ'.
            if (bytes.Length < count) count = bytes.Length;
            int iStart = bytes.Length - count;
            rsl = SJISEncoding.GetString(bytes, iStart, count);
            return rsl;
        }

        // --------------------------------------------
        //	MidC:
        //		文字数切り取り
        // --------------------------------------------
        public static string MidC(string s, int iStart, int count)
        {
            string rsl = "";
            // Uses the same clamping as MidB but counts UTF-16 chars, where a surrogate pair
            // counts as two.
            if (iStart < s.Length)
            {
                int d = s.Length - iStart;
                if (d < count)
                {
                    count = d;
                }
                rsl = s.Substring(iStart, count);
            }
            return rsl;
        }

        // --------------------------------------------
        //	LeftC:
        //		左文字数切り取り
        // --------------------------------------------
        public static string LeftC(string s, int count)
        {
            string rsl = "";
            // Clamps count so that a string shorter than count is returned whole.
            if (s.Length < count) count = s.Length;
            rsl = s.Substring(0, count);
            return rsl;
        }

        // --------------------------------------------
        //	RightC:
        //		右側文字数切り取り
        // --------------------------------------------
        public static string RightC(string s, int count)
        {
            string rsl = "";
            if (s.Length < count) count = s.Length;
            int iStart = s.Length - count;
            rsl = s.Substring(iStart, count);
            return rsl;
        }

        // --------------------------------------------
        //	RemoveChar:
        //		前後指定文字列を削除
        // --------------------------------------------
        public static string RemoveChar(string s, char c)
        {
            // Trims the left end and then the right: '00120' with '0' gives '12'.
            string rsl = LRemoveChar(s, c);
            rsl = RRemoveChar(rsl, c);
            return rsl;
        }
        // --------------------------------------------
        // LRemoveChar:
        //		左側削除
        // --------------------------------------------
        public static string LRemoveChar(string s, char c)
        {
            // rsl starts empty, so an empty string or one made only of c yields an empty string.
            // '00120' with '0' gives '120'.
            string rsl = "";
            int iLength = s.Length;
            for (int i = 0; i < iLength; i++)
            {
                if (c != s[i])
                {
                    rsl = s.Substring(i);
                    break;
                }
            }
            return rsl;
        }
        // --------------------------------------------
        //	RRemoveChar:
        //		右側削除
        // -------------------------------------------- 
        public static string RRemoveChar(string s, char c)
        {
            // Scans back from the end for the first char that is not c: '00120' with '0' gives
            // '0012', and input made only of c gives an empty string.
            string rsl = "";
            int iLength = s.Length;
            while (0 < iLength)
            {
                if (c != s[iLength - 1])
                {
                    rsl = s.Substring(0, iLength);
                    break;
                }
                iLength--;
            }
            return rsl;
        }

        // --------------------------------------------
        //	LCountChar:
        //		左側削除文字数
        // --------------------------------------------
        public static int LCountChar(string s, char c)
        {
            // Counts leading c up to the first other char: '00120' with '0' gives 2.
            int count = 0;
            foreach (char ch in s)
            {
                if (c != ch) break;
                count++;
            }
            return count;
        }
        // -------------------------------------------- 
        //	RCountChar:
        //		右側削除文字数
        // -------------------------------------------- 
        public static int RCountChar(string s, char c)
        {
            // Counts trailing c: '00120' with '0' gives 1, and input made only of c gives its full
            // length.
            int count = 0;
            int iLength = s.Length;

            while (0 < iLength)
            {
                if (c != s[iLength - 1]) break;
                iLength--;
                count++;
            }
            return count;
        }

        // --------------------------------------------
        //	StrCenter:
        //		 センタリング表示
        // --------------------------------------------
        public static string StrCenter(string s, int n)
        {
            // Trims the text first, then puts half the spare width on the left and the rest,
            // including any odd extra, on the right. 'ab' with n 7 gives pad 5: 2 spaces on the
            // left and 3 on the right. Text already n wide or wider is returned trimmed but not
            // cut.
            string rsl = s.Trim();
            int len = rsl.Length;
            int pad = n - len;
            if (0 < pad)
            {
                pad /= 2;
                rsl = rsl.PadLeft(len + pad);
                rsl = rsl.PadRight(n);
            }
            return rsl;
        }

        #region 文字化
        // --------------------------------------
        public static string RealnumString(double v, int small)
        {
            string fmt = "#0";
            string rsl = "";

            // small 2 gives '#0.00', so 3.14159 becomes '3.14'; small 0 or less gives a whole
            // number. The format rounds, and the decimal separator follows the current culture.
            if (0 < small) fmt = "#0." + new string('0', small);
            rsl = v.ToString(fmt);

            return rsl;
        }
        // --------------------------------------------
        //	YenString:
        //		＋－3桁カンマ表示（通貨）
        //		> 4バイトint は.80くらいまで
        // --------------------------------------------
        public static string YenString(int v)
        {
            // 1234567 gives '1,234,567' and -1234 gives '-1,234'; the group separator follows the
            // current culture.
            return v.ToString("#,##0");
        }
        public static string YenString(long v)
        {
            return v.ToString("#,##0");
        }
        public static string YenString(decimal v)
        {
            return v.ToString("#,##0");
        }

        // --------------------------------------------
        //	YenString:
        //		＋－3桁カンマ表示（通貨）
        // --------------------------------------------
        public static string YenString(double v, int small)
        {
            string fmt = "#,##0";
            string rsl = "";

            // small 2 gives '#,##0.00', so 1234.5 becomes '1,234.50'.
            if (0 < small) fmt = "#,##0." + new string('0', small);
            rsl = v.ToString(fmt);

            return rsl;
        }
        public static string YenString(decimal v, int small)
        {
            string fmt = "#,##0";
            string rsl = "";

            if (0 < small) fmt = "#,##0." + new string('0', small);
            rsl = v.ToString(fmt);

            return rsl;
        }
        #endregion
        //--------------------------------------------------------------------
        //	文字列の交換
        //--------------------------------------------------------------------
        public static void Swap(ref string a, ref string b)
        {
            string w = a;
            a = b;
            b = w;
        }
        public static void SwapAsc(ref string a, ref string b)
        {
            // string.Compare is culture-sensitive, so the order follows the current culture rather
            // than char codes.
            int rsl = string.Compare(a, b);
            if (0 < rsl) Swap(ref a, ref b);
        }

        //--------------------------------------------------------------------
        //	文字列の大小比較
        //--------------------------------------------------------------------
        public static string Larger(string a, string b)
        {
            // CompareTo is culture-sensitive as well; when the strings compare equal, b is
            // returned.
            if (0 < a.CompareTo(b)) return a;
            else return b;
        }
        public static string Smaller(string a, string b)
        {
            // When the strings compare equal, a is returned.
            if (0 < a.CompareTo(b)) return b;
            else return a;
        }
        public static string Smaller(string a, string b, bool mode)
        {
            string rsl = "";
            // With mode true an empty string is passed over, so the non-empty one wins; when both
            // are empty, b is returned. With mode false an empty string sorts first and is
            // returned.
            if (mode)
            {
                if (0 < a.Length && 0 < b.Length)
                {
                    rsl = Smaller(a, b);
                }
                else if (0 < a.Length)
                {
                    rsl = a;
                }
                else
                {
                    rsl = b;
                }
            }
            else
            {
                rsl = Smaller(a, b);
            }
            return rsl;
        }

    }
}
