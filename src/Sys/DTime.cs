/*
 * Date helpers built around date strings in four shapes: yyyy/MM/dd or yy/MM/dd with slashes, and
 * yyMMdd or yyyyMMdd without. toDate turns such strings into a DateTime and reports failure as the
 * default 0001-01-01 value instead of throwing. The Add methods parse, shift, and then write the
 * result back in the shape GetDateFormat detects. The other members work on year, month and day
 * numbers: leap years, month lengths, day of year, weekday and per-month day counts.
 */
using System;
using System.Collections.Generic;

namespace ObreRen.Sys
{
    // ---------------------------------------
    //	概要:	日付時間共通クラス群
    //	備考:	
    // ---------------------------------------

    public class DTime
    {
        // --------------------------------------------
        //	GetDateFormat:
        //		日付フォーマットを得る
        // --------------------------------------------
        public static string GetDateFormat(string s)
        {
            string fmt = "";
            // The position of the first slash picks the year width: '2024/05/01' has it at index 4
            // and gets yyyy/MM/dd, while '24/05/01' gets yy/MM/dd. Without slashes only lengths 6
            // and 8 are known. Any other length yields an empty format, which DateTime.ToString
            // treats as its general format.
            if (-1 != s.IndexOf('/'))
            {
                if (4 == s.IndexOf('/')) fmt = "yyyy/MM/dd";
                else fmt = "yy/MM/dd";
            }
            else
            {
                if (6 == s.Length) fmt = "yyMMdd";
                else if (8 == s.Length) fmt = "yyyyMMdd";
            }
            return fmt;
        }

        // --------------------------------------------
        //	AddYears:
        //		日付に年数加減算
        //		b.指定された値を加算(plus)または減算(minus)する
        //		s.指定された値を設定した時間より後（または前）の時間になる
        // --------------------------------------------
        public static string AddYears(string s, int years)
        {
            string rsl;
            string fmt;
            DateTime dt;
            // DateTime.AddYears clamps to the month end, so '2024/02/29' plus 1 year gives
            // '2025/02/28'. The '/' in the output format is replaced by the current culture's date
            // separator.
            dt = toDate(s);
            //---加減算
            dt = dt.AddYears(years);
            //--- 文字列変換
            fmt = GetDateFormat(s);
            rsl = dt.ToString(fmt);
            return rsl;
        }

        // --------------------------------------------
        //	AddMonths:
        //		日付に月数加減算
        // --------------------------------------------
        public static string AddMonths(string s, int months)
        {
            string rsl;
            string fmt;
            DateTime dt;
            // The day is kept when it fits and otherwise clamped to the month end: '20240131' plus
            // 1 month gives '20240229'.
            dt = toDate(s);
            //---加減算
            dt = dt.AddMonths(months);
            //--- 文字列変換
            fmt = GetDateFormat(s);
            rsl = dt.ToString(fmt);
            return rsl;
        }

        // --------------------------------------------
        //	AddDays:
        //		日付に日数加減算
        // --------------------------------------------
        public static string AddDays(string s, int days)
        {
            string rsl;
            string fmt;
            DateTime dt;
            dt = toDate(s);
            //---加減算
            dt = dt.AddDays(days);
            //--- 文字列変換
            fmt = GetDateFormat(s);
            rsl = dt.ToString(fmt);
            return rsl;
        }

        // ----------------------------------------
        //		toDate:	日付へ変換
        // ----------------------------------------
        public static DateTime toDate(string s)
        {
            // The default 0001-01-01 is returned for an unmatched length or a FormatException.
            // ChangeFormat, TextCheck.IsStrDate and others treat year 1 as the failure mark.
            DateTime dt = new DateTime();
            try
            {
                if (-1 != s.IndexOf('/'))
                {
                    // Slashed strings go through DateTime.Parse and so follow the current
                    // culture's date order; only FormatException is caught.
                    dt = DateTime.Parse(s);
                }
                else if (6 == s.Length)
                {
                    dt = DateTime.ParseExact(s, "yyMMdd", null);
                }
                else if (8 == s.Length)
                {
                    dt = DateTime.ParseExact(s, "yyyyMMdd", null);
                }
            }
            catch (FormatException)
            {
            }
            return dt;
        }
        // ----------------------------------------
        //	toTime:	時間へ変換
        //		実体は日付と同じ、
        //		仕方だけをを分けた
        // ----------------------------------------
        public static DateTime toTime(string s)
        {
            // Returns 0001-01-01 on a FormatException. A time-only string that parses carries the
            // current date, so any year other than 1 means success.
            DateTime dt = new DateTime();
            try
            {
                if (-1 != s.IndexOf(':'))
                {
                    dt = DateTime.Parse(s);
                }
                else
                {
                    // Without a colon, exactly six digits in HHmmss form are expected: '093015'
                    // becomes 09:30:15.
                    dt = DateTime.ParseExact(s, "HHmmss", null);
                }
            }
            catch (FormatException)
            {
            }
            return dt;
        }
        // --------------------------------------------
        //	ChangeFormat
        //		年月日のフォーマットを変更
        // --------------------------------------------
        public static string ChangeFormat(string s, string format)
        {
            string rsl = "";
            // A date that toDate could not read has year 1 and yields an empty string. An invalid
            // format string throws FormatException inside the try and also yields an empty string.
            DateTime dt = DTime.toDate(s);
            try
            {
                //---年は0001~9999
                if (1 < dt.Year)
                {
                    rsl = dt.ToString(format);
                }
            }
            catch (Exception)
            {
                rsl = "";
            }
            return rsl;
        }

        // ---------------------------------------
        //	DaysBetweenDate: 日付間の経過日数
        // ---------------------------------------
        public static long DaysBetweenDate(string date1, string date2)
        {
            long rsl;
            try
            {
                DateTime dt1 = DTime.toDate(date1);
                DateTime dt2 = DTime.toDate(date2);
                TimeSpan sp;
                // Counts whole days from date1 to date2, negative when date2 is earlier:
                // '2024/03/01' minus '2024/02/01' gives 29. A side that fails to parse counts as
                // 0001-01-01 rather than producing 0.
                sp = dt2 - dt1;
                rsl = sp.Days;
            }
            catch (Exception)
            {
                rsl = 0;
            }
            return rsl;
        }
        // ------------------------------------------------
        //	CompBetweenDate:	日付が、日付範囲に入るか比較
        // ------------------------------------------------
        public static bool CompBetweenDate(string date, string date1, string date2)
        {
            bool rsl = false;
            // Compares the strings themselves with culture-sensitive CompareTo, not parsed dates,
            // so all three values must share one zero-padded shape. The bounds may come in either
            // order and both are inclusive: '2024/05/01' lies between '2024/06/01' and
            // '2024/04/01'.
            if (0 >= date1.CompareTo(date2))
            {
                if (0 <= date.CompareTo(date1) && 0 >= date.CompareTo(date2))
                    rsl = true;
            }
            else
            {
                if (0 <= date.CompareTo(date2) && 0 >= date.CompareTo(date1))
                    rsl = true;
            }
            return rsl;
        }

        // -----------------------------------
        //	Leap: 閏年 (366日)
        // -----------------------------------
        public static bool Leap(int year)
        {
            bool rsl = false;

            // Gregorian rule: 2024 and 2000 are leap years, while 1900 is not because it is
            // divisible by 100 but not by 400.
            if ((0 == year % 4 && 0 != year % 100) || 0 == year % 400)
            {
                rsl = true;
            }
            return rsl;
        }
        // -----------------------------------------------
        //	DaysOfYear:	指定年の日数 (365/366)
        // -----------------------------------------------
        public static int DaysOfYear(int year)
        {
            int rsl = 365;
            if (Leap(year))
            {
                rsl = 366;
            }
            return rsl;
        }

        // -----------------------------------------------
        // DaysOfMonth: 指定年月の日数 (28-31)
        //		args year, month
        // -----------------------------------------------
        // 1 月 = 31 日
        // 2 月 = 28 日（ 平年の場合）
        // 2 月 = 29 日（ 閏年の場合）
        // 3 月 = 31 日
        // 4 月 = 30 日
        // 5 月 = 31 日
        // 6 月 = 30 日
        // 7 月 = 31 日
        // 8 月 = 31 日
        // 9 月 = 30 日
        // 10 月 = 31 日
        // 11 月 = 30 日
        // 12 月 = 31 日

        public static int DaysOfMonth(int year, int month)
        {
            // month must be 1 to 12, since it indexes this table at month - 1. February is
            // answered before the lookup, so the table only needs the common-year 28.
            int[] days = new int[12] { 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };
            if (2 == month)
            {
                if (Leap(year)) return 29;
            }
            return (days[month - 1]);
        }

        // -------------------------------------------------
        // DaysOfDay:
        //	経過日数: 特定の年月日の経過日を求める
        //	args year, month, day
        // -------------------------------------------------
        public static int DaysOfDay(int year, int month, int day)
        {
            int sum = 0;
            // Gives the day of the year: 2024, 3, 1 adds January's 31 and February's 29 to 1,
            // giving 61. day is not checked against the month length.
            for (int iMonth = 1; iMonth < month; iMonth++)
            {
                sum += DaysOfMonth(year, iMonth);
            }
            return (sum + day);
        }
        // -------------------------------------------------
        //	numDayOfWeek: 曜日
        // -------------------------------------------------
        //　参照：ゼル(Zeller)の公式
        //　戻す 0 - 日　1 - 月　2 - 火　3 - 水　4 - 木　5 - 金　6 - 土
        public static int numDayOfWeek(int year, int month, int day)
        {
            // January and February count as months 13 and 14 of the previous year. For 2024-01-01
            // this gives year 2023 and month 13, and (2023 + 505 - 20 + 5 + 35 + 1) % 7 = 1, which
            // is Monday.
            if (3 > month)
            {
                year--;
                month += 12;
            }
            int dayOfWeek = (year + year / 4 - year / 100 + year / 400 + (13 * month + 8) / 5 + day) % 7;
            return dayOfWeek;
        }
        // -------------------------------------------------
        //	GetWeekdays:
        //		月内の指定曜日 '月' のみ '月火' は月毎に処理
        // -------------------------------------------------
        public static DateTime[] GetWeekdays(DayOfWeek week, int year, int month)
        {
            List<DateTime> days = new List<DateTime>();
            // Walks every day from the 1st until AddDays leaves the month, collecting the days
            // that fall on the requested weekday; the result holds four or five dates.
            for (DateTime day = new DateTime(year, month, 1);
                day.Month == month; day = day.AddDays(1))
            {
                if (day.DayOfWeek == week) days.Add(day);
            }
            return days.ToArray();
        }

        #region 月数差計算
        // -------------------------------------------------
        // MonthSpan:
        //	月数差 月毎の日数を12段配列に保持
        //	年度跨ぎの差分計算
        // -------------------------------------------------
        public static int[] MonthSpan(DateTime date1, DateTime date2)
        {
            //---日付計算
            int[] months = new int[12];
            // dt1 is the first day of the month before date2's month. The loop walks from date1 up
            // to dt1, and date2's own month receives only date2.Day.
            DateTime dt1 = new DateTime(date2.Year, date2.Month, 1);
            dt1 = dt1.AddMonths(-1);

            months[date2.Month - 1] = date2.Day;
            DateTime dt2;
            // Each step adds the days from dt to the first day of the next month into that
            // calendar month's slot. From 2024-01-15 to 2024-03-10, January gets 17, February 29
            // and March 10. Slots are indexed by month number only, so a span longer than a year
            // adds months of different years into the same slot.
            for (DateTime dt = date1; dt <= dt1; dt = dt2)
            {
                dt2 = new DateTime(dt.Year, dt.Month, 1);
                dt2 = dt2.AddMonths(1);
                TimeSpan ts = dt2 - dt;
                months[dt.Month - 1] += ts.Days;
            }
            return months;
        }
        #endregion
    }
}
