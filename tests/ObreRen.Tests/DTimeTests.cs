/*
 * Pins DTime against known calendar values. String dates keep their input format after arithmetic,
 * and unparseable input yields a year-1 DateTime or an empty string. Leap years, day counts,
 * weekdays and per-month spans are checked on fixed dates.
 */
using System;
using Xunit;
using ObreRen.Sys;

namespace ObreRen.Tests
{
    // ---------------------------------------
    //	日付時間
    // ---------------------------------------
    public class DTimeTests
    {
        [Fact]
        public void AddKeepsEachDateFormat()
        {
            Assert.Equal("20240201", DTime.AddDays("20240131", 1));
            // 31 January plus one month clamps to the last day of February, and 2024 is a leap
            // year, so the result is "240229" in the same six-digit form.
            Assert.Equal("240229", DTime.AddMonths("240131", 1));

            // The slashed forms are checked under a fixed ja-JP culture, and the previous culture
            // is restored in finally so later tests are unaffected.
            System.Globalization.CultureInfo before = System.Globalization.CultureInfo.CurrentCulture;
            try
            {
                System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("ja-JP");
                Assert.Equal("25/01/01", DTime.AddDays("24/12/31", 1));
                Assert.Equal("2025/02/28", DTime.AddYears("2024/02/29", 1));
                // An unpadded input such as "2024/1/5" comes back zero-padded.
                Assert.Equal("2024/01/06", DTime.AddDays("2024/1/5", 1));
            }
            finally
            {
                System.Globalization.CultureInfo.CurrentCulture = before;
            }
        }

        [Fact]
        public void ParsesAndReformatsDatesAndTimes()
        {
            Assert.Equal(new DateTime(2024, 3, 15), DTime.toDate("20240315"));
            Assert.Equal("2024年03月15日", DTime.ChangeFormat("240315", "yyyy年MM月dd日"));
            Assert.Equal(new TimeSpan(12, 34, 56), DTime.toTime("12:34:56").TimeOfDay);
            Assert.Equal(new TimeSpan(9, 30, 15), DTime.toTime("093015").TimeOfDay);
        }

        [Fact]
        public void BadDateOrTimeGivesYearOne()
        {
            // Month 13 and a truncated string both give a DateTime of year 1 instead of throwing.
            Assert.Equal(1, DTime.toDate("20241301").Year);
            Assert.Equal(1, DTime.toDate("2024-3").Year);
            Assert.Equal("", DTime.ChangeFormat("20241301", "yyyy/MM/dd"));
            // Four digits are not accepted as a time, while the six digits of "093015" are.
            Assert.Equal(1, DTime.toTime("0930").Year);
        }

        [Fact]
        public void DaysBetweenAndRange()
        {
            Assert.Equal(366, DTime.DaysBetweenDate("20240101", "20250101"));
            Assert.True(DTime.CompBetweenDate("20240315", "20240301", "20240401"));
            // The bounds may be given in either order.
            Assert.True(DTime.CompBetweenDate("20240315", "20240401", "20240301"));
            Assert.False(DTime.CompBetweenDate("20240415", "20240301", "20240401"));
        }

        [Fact]
        public void CalendarOnKnownDates()
        {
            Assert.True(DTime.Leap(2000));
            Assert.False(DTime.Leap(1900));
            Assert.True(DTime.Leap(2024));
            Assert.False(DTime.Leap(2023));
            Assert.Equal(366, DTime.DaysOfYear(2024));
            Assert.Equal(365, DTime.DaysOfYear(2023));
            Assert.Equal(29, DTime.DaysOfMonth(2024, 2));
            Assert.Equal(28, DTime.DaysOfMonth(2023, 2));
            Assert.Equal(30, DTime.DaysOfMonth(2023, 4));
            // 31 days of January plus 29 of February plus 1 gives 61, so the given day itself is
            // counted.
            Assert.Equal(61, DTime.DaysOfDay(2024, 3, 1));
            // Weekdays are numbered with Sunday as 0, and 1 January 2024 is a Monday.
            Assert.Equal(1, DTime.numDayOfWeek(2024, 1, 1));
            Assert.Equal(0, DTime.numDayOfWeek(2024, 3, 17));
        }

        [Fact]
        public void WeekdaysAndMonthSpan()
        {
            DateTime[] fridays = DTime.GetWeekdays(DayOfWeek.Friday, 2024, 3);
            Assert.Equal(5, fridays.Length);
            Assert.Equal(new DateTime(2024, 3, 29), fridays[4]);

            int[] months = DTime.MonthSpan(new DateTime(2024, 11, 15), new DateTime(2025, 2, 10));
            // Index 0 is January. November counts the 15th to the 30th (16 days) and February the
            // 1st to the 10th (10 days), so both end dates are included.
            Assert.Equal(new int[] { 31, 10, 0, 0, 0, 0, 0, 0, 0, 0, 16, 31 }, months);
        }
    }
}
