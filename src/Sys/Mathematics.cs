/*
 * Numeric helpers in matching overload sets for short through decimal. They swap two variables,
 * parse strings to numbers with 0 for badly formatted text, and format numbers with a fixed count
 * of decimals. They also truncate, round up, and round half away from zero, either to whole
 * numbers or to a given decimal place. The digit-based versions convert doubles to decimal and do
 * all their scaling in decimal, and the Rounding methods choose among them by mode.
 */
using System;

namespace ObreRen.Sys
{
    // ---------------------------------------
    //	概要:	数値共通クラス群
    //	備考:	
    // ---------------------------------------


    public class Mathematics
    {
        #region 交換・ソートメソッド
        // --------------------------------------------
        //	Swap:	値を交換
        //			変数の値を入れ替える（交換する）
        // --------------------------------------------
        public static void Swap(ref short a, ref short b)
        {
            // Exchanges the two variables through a temporary; the other overloads repeat this for
            // each numeric type.
            short t = a;
            a = b;
            b = t;
        }
        public static void Swap(ref int a, ref int b)
        {
            int t = a;
            a = b;
            b = t;
        }
        public static void Swap(ref long a, ref long b)
        {
            long t = a;
            a = b;
            b = t;
        }

        public static void Swap(ref float a, ref float b)
        {
            float t = a;
            a = b;
            b = t;
        }
        public static void Swap(ref double a, ref double b)
        {
            double t = a;
            a = b;
            b = t;
        }
        public static void Swap(ref decimal a, ref decimal b)
        {
            decimal t = a;
            a = b;
            b = t;
        }

        // --------------------------------------------
        //	SwapAsc:	値を交換 大小比較後入替え
        //				a に小さい方b に大きい方の値入る
        // --------------------------------------------
        public static void SwapAsc(ref short a, ref short b)
        {
            // Afterwards a holds the smaller value and b the larger; equal values stay where they
            // are.
            if (a > b) Swap(ref a, ref b);
        }
        public static void SwapAsc(ref int a, ref int b)
        {
            if (a > b) Swap(ref a, ref b);
        }
        public static void SwapAsc(ref long a, ref long b)
        {
            if (a > b) Swap(ref a, ref b);
        }

        /// <summary>
        /// A comparison with NaN is false, so a NaN in either variable leaves both unchanged.
        /// </summary>
        public static void SwapAsc(ref float a, ref float b)
        {
            if (a > b) Swap(ref a, ref b);
        }
        public static void SwapAsc(ref double a, ref double b)
        {
            if (a > b) Swap(ref a, ref b);
        }
        public static void SwapAsc(ref decimal a, ref decimal b)
        {
            if (a > b) Swap(ref a, ref b);
        }

        #endregion


        #region パースメソッド
        // ----------------------------------------
        public static short toShort(string str)
        {
            try
            {
                // Only FormatException is mapped to 0. OverflowException for out-of-range text and
                // ArgumentNullException for null still reach the caller, and parsing follows the
                // current culture.
                return short.Parse(str);
            }
            catch (FormatException)
            {
                return 0;
            }
        }
        public static int toInt(string str)
        {
            try
            {
                return int.Parse(str);
            }
            catch (FormatException)
            {
                return 0;
            }
        }
        public static long toLong(string str)
        {
            try
            {
                return long.Parse(str);
            }
            catch (FormatException)
            {
                return 0;
            }
        }
        public static decimal toDecimal(string str)
        {
            try
            {
                return decimal.Parse(str);
            }
            catch (FormatException)
            {
                return 0;
            }
        }
        public static float toFloat(string str)
        {
            try
            {
                return float.Parse(str);
            }
            catch (FormatException)
            {
                return 0.0f;
            }
        }
        public static double toDouble(string str)
        {
            try
            {
                return double.Parse(str);
            }
            catch (FormatException)
            {
                return 0.0;
            }
        }
        public static short toXDigit16(string str)
        {
            try
            {
                // The hex text is read as a 16-bit two's-complement pattern, so 'FFFF' gives -1
                // and '7FFF' gives 32767.
                return Convert.ToInt16(str, 16);
            }
            catch (FormatException)
            {
                return 0;
            }
        }
        public static int toXDigit32(string str)
        {
            try
            {
                // Read as a 32-bit pattern, so 'FFFFFFFF' gives -1.
                return Convert.ToInt32(str, 16);
            }
            catch (FormatException)
            {
                return 0;
            }
        }
        public static long toXDigit(string str)
        {
            try
            {
                return Convert.ToInt64(str, 16);
            }
            catch (FormatException)
            {
                return 0;
            }
        }
        #endregion


        #region TimeParse
        // -----------------------------------
        //	toDateTime:	
        // -----------------------------------
        public static DateTime toDateTime(String v)
        {
            // Text that DateTime.Parse rejects with FormatException leaves the default 0001-01-01.
            DateTime dt = new DateTime();
            try
            {
                dt = DateTime.Parse(v);
            }
            catch (FormatException)
            {
            }
            return dt;
        }
        #endregion
        #region String変換メソッド
        // ------------------------------------------
        //	toString:
        //		小数点表示を指定桁に切り捨て
        // ------------------------------------------
        public static string toString(Double v, int small)
        {
            string fmt = "";
            string rv = "";

            // small 2 builds '{0:f2}', so 3.14159 becomes '3.14'. A negative small leaves the
            // format empty, and String.Format then returns an empty string.
            if (0 <= small) fmt = "{0:f" + small.ToString() + "}";
            rv = String.Format(fmt, v);

            return rv;
        }
        public static string toString(Decimal v, int small)
        {
            string fmt = "";
            string rv = "";

            if (0 <= small) fmt = "{0:f" + small.ToString() + "}";
            rv = String.Format(fmt, v);

            return rv;
        }
        #endregion


        #region 切り捨て・切り上げ・四捨五入メソッド
        // --------------------------------------------
        //	Omit:	小数点処理 - 切り捨て
        // --------------------------------------------
        public static double Omit(double v)
        {
            // Moves toward zero: 2.7 becomes 2 and -2.7 becomes -2.
            if (0.0 < v) v = Math.Floor(v);
            else v = Math.Ceiling(v);

            return v;
        }
        public static decimal Omit(decimal v)
        {
            if (0.0m < v) v = Math.Floor(v);
            else v = Math.Ceiling(v);

            return v;
        }
        // --------------------------------------------
        //	Raise:	小数点処理 - 切り上げ
        // --------------------------------------------
        public static double Raise(double v)
        {
            // Moves away from zero: 2.1 becomes 3 and -2.1 becomes -3. The value is already whole,
            // so the closing Omit returns it unchanged.
            if (0.0 < v) v = Math.Ceiling(v);
            else v = Math.Floor(v);

            return Omit(v);
        }
        public static decimal Raise(decimal v)
        {
            if (0.0m < v) v = Math.Ceiling(v);
            else v = Math.Floor(v);

            return Omit(v);
        }
        // --------------------------------------------
        //	Round:	小数点処理 - 四捨五入
        // --------------------------------------------
        public static double Round(double v)
        {
            // Midpoints go away from zero: 2.5 gives 3 and -2.5 gives -3, where Math.Round's
            // default would give 2 for 2.5.
            return Math.Round(v, MidpointRounding.AwayFromZero);
        }
        public static decimal Round(decimal v)
        {
            return Math.Round(v, MidpointRounding.AwayFromZero);
        }

        // --------------------------------------------
        //	Omit:	小数点処理 - 指定桁切り捨て
        // --------------------------------------------
        public static double Omit(double v, int digit)
        {
            // The double is converted to decimal first. Values outside decimal's range, NaN and
            // infinity therefore throw OverflowException.
            return (double)Omit((decimal)v, digit);
        }
        public static decimal Omit(decimal v, int digit)
        {
            // Scales the value so the kept digits are whole, drops the rest, and scales back:
            // 1.239 with digit 2 gives 123.9, then 123, then 1.23. A negative digit works on tens
            // and above: 1234 with digit -1 gives 1230. digit must keep 10^digit within decimal's
            // range.
            decimal m = (decimal)Math.Pow(10.0, digit);
            return Omit(v * m) / m;
        }

        // --------------------------------------------
        //	Raise:	小数点処理 - 指定桁切り上げ
        // --------------------------------------------
        public static double Raise(double v, int digit)
        {
            return (double)Raise((decimal)v, digit);
        }
        public static decimal Raise(decimal v, int digit)
        {
            // Uses the same scaling as Omit: 1.231 with digit 2 gives 123.1, then 124, then 1.24.
            decimal m = (decimal)Math.Pow(10.0, digit);
            return Raise(v * m) / m;
        }

        // --------------------------------------------
        //	Round:	小数点処理 - 指定桁四捨五入
        // --------------------------------------------
        public static double Round(double v, int digit)
        {
            return (double)Round((decimal)v, digit);
        }
        public static decimal Round(decimal v, int digit)
        {
            // 1.005 with digit 2 gives 100.5, then 101, then 1.01.
            decimal m = (decimal)Math.Pow(10.0, digit);
            return Round(v * m) / m;
        }

        // --------------------------------------------
        //	Rounding:
        //		小数点処理
        //		args: mode= 0:四捨五入
        //				   = 1:切り捨て
        //				   = 2:切り上げ
        // --------------------------------------------
        public static double Rounding(double v, int mode)
        {
            // Any mode other than 0, 1 or 2 returns v unchanged.
            if (mode == 0)
            {
                v = Round(v);
            }
            else if (mode == 1)
            {
                v = Omit(v);
            }
            else if (mode == 2)
            {
                v = Raise(v);
            }
            return v;
        }
        public static decimal Rounding(decimal v, int mode)
        {
            if (mode == 0)
            {
                v = Round(v);
            }
            else if (mode == 1)
            {
                v = Omit(v);
            }
            else if (mode == 2)
            {
                v = Raise(v);
            }
            return v;
        }

        // --------------------------------------------
        //		Rounding:
        //		小数点処理
        //		args: v = 処理する値
        //			mode= 0:四捨五入
        //				= 1:切り捨て
        //				= 2:切り上げ
        //			digit = 有効桁 (0.0)
        // --------------------------------------------
        public static double Rounding(double v, int mode, int digit)
        {
            // digit is passed on to the digit overloads, which count places after the decimal
            // point. Any mode other than 0, 1 or 2 returns v unchanged.
            if (mode == 0)
            {
                v = Round(v, digit);
            }
            else if (mode == 1)
            {
                v = Omit(v, digit);
            }
            else if (mode == 2)
            {
                v = Raise(v, digit);
            }
            return v;
        }
        public static decimal Rounding(decimal v, int mode, int digit)
        {
            if (mode == 0)
            {
                v = Round(v, digit);
            }
            else if (mode == 1)
            {
                v = Omit(v, digit);
            }
            else if (mode == 2)
            {
                v = Raise(v, digit);
            }
            return v;
        }
        #endregion
    }
}
