/*
 * Static date helpers sharing no state: next due date of a recurring interval from an anchor date,
 * age from a birth date, exact-format date validation, and the nth given weekday of a month.
 * One-argument GetAge hands the current moment to the two-argument form.
 */
using System;
using System.Globalization;

namespace SharedLibrary.Utility
{
    /// <summary>
    /// Date utility.
    /// </summary>
    public static class DateUtility
    {

        /// <summary>
        /// 指定された日を超えていない最近の日付を取得する
        /// <param name="oldDate">基点の日付</param>
        /// <param name="Interval">間隔(日)</param>
        /// <param name="count">回数</param>
        /// <returns>直近の日付</returns>
        /// </summary>
        public static DateTimeOffset GetRecentDay(DateTimeOffset oldDate, int Interval, int count = 0)
        {
            //現在日取得
            var now = DateTimeOffset.Now;
            // Midnight of the current local date, so the comparisons below ignore the time of day.
            var today = new DateTimeOffset(new DateTime(now.Year, now.Month, now.Day));

            //年
            var Year = today.LocalDateTime.Year;
            // Never earlier than oldDate's year. A 29 February oldDate becomes 28 February when
            // that year is not a leap year.
            if (Year <= oldDate.LocalDateTime.Year)
                Year = oldDate.LocalDateTime.Year;

            //指定日+現在年月
            DateTimeOffset recentDay = new DateTimeOffset(new DateTime(Year, oldDate.LocalDateTime.Month, Math.Min(oldDate.LocalDateTime.Day, DateTime.DaysInMonth(Year, oldDate.LocalDateTime.Month))));

            //現在日 <= 最終日で現在回数の場合
            if (count == 0 && today <= recentDay)
                return recentDay;

            // If this year's date has passed, count rises so at least one interval is added;
            // Interval 90 gives month 3, adding 3 months per count, while Interval 30 adds one
            // month per count via the 28-day branch.
            if (today > recentDay)
                count++;

            //月割り算出(30で割る)
            int month = Interval / 30;

            //1年以上
            if (Interval >= 365)
                recentDay = recentDay.AddYears(count);
            //先頭が1以上+余計な日付がある場合
            else if (month > 1)
                recentDay = recentDay.AddMonths(month * count);
            //一ヶ月以上
            else if (Interval >= 28)
                recentDay = recentDay.AddMonths(count);
            //一ヶ月未満
            else
                recentDay = recentDay.AddDays(Interval * count);

            // Formatting to year, month and day and parsing back keeps only the calendar date.
            return DateTimeOffset.Parse(recentDay.ToString("yyyy/MM/dd"));
        }

        /// <summary>
        /// 生年月日から年齢を取得する
        /// <param name="birthDay">生年月日</param>
        /// <returns>年齢</returns>
        /// </summary>
        public static int GetAge(DateTimeOffset birthDay)
        {
            DateTimeOffset today = DateTimeOffset.Now;

            return GetAge(birthDay, today);
        }

        /// <summary>
        /// 指定の日付から年齢を取得する
        /// <param name="birthDay">生年月日</param>
        /// <param name="today">指定の日</param>
        /// <returns>年齢</returns>
        /// </summary>
        public static int GetAge(DateTimeOffset birthDay, DateTimeOffset today)
        {
            int age = 0;

            age = today.LocalDateTime.Year - birthDay.LocalDateTime.Year;
            // Subtract one when the birthday has not come yet this year: born 15 June and checked
            // on 14 June 24 years later, today minus 24 years is 14 June, before the birth moment,
            // so 23.
            age -= (birthDay.LocalDateTime > today.LocalDateTime.AddYears(-age)) ? 1 : 0;

            return age;
        }

        /// <summary>
        /// 指定日付の書式確認
        /// </summary>
        /// <param name="date">日付(数値のみ８桁)</param>
        /// <param name="format">書式</param>
        /// <returns>true  : 書式通り
        ///          false : 書式NG</returns>
        public static bool IsValidDate(string date, string format)
        {
            DateTime dateResult;
            // InvariantInfo and DateTimeStyles.None demand an exact match: with format yyyyMMdd
            // only eight digits forming a real calendar date pass, and surrounding spaces fail.
            if (DateTime.TryParseExact(date, format, DateTimeFormatInfo.InvariantInfo, DateTimeStyles.None, out dateResult))
                return true;

            return false;
        }


        /// <summary>
        /// 指定年月日、第何週、曜日から日付を取得する
        /// <param name="year">年</param>
        /// <param name="month">月</param>
        /// <param name="week">第何週</param>
        /// <param name="dayOfWeek">曜日</param>
        /// <returns>該当する日付</returns>
        /// </summary>
        public static DateTimeOffset GetDateFromDayOfWeek(int year, int month, int week, DayOfWeek dayOfWeek)
        {
            DateTime date = new DateTime(year, month, 1);

            //月末取得
            DateTime lastDay = date.AddMonths(1);
            lastDay = lastDay.AddDays(-1);
            int maxDay = lastDay.Day;
            int resultWeek = 0;

            // Steps from the 1st one day at a time, counting dayOfWeek matches until the week-th;
            // if the 1st is a Wednesday, the second Monday is the 13th.
            for (int i = 0; i <= maxDay; i++)
            {
                //指定曜日
                if (date.DayOfWeek == dayOfWeek)
                {
                    resultWeek++;
                    if (week == resultWeek)
                    {
                        break;
                    }
                }

                date = date.AddDays(1);
            }

            // The DateTime has unspecified kind, so the offset taken is the local one.
            return new DateTimeOffset(date);
        }
    }
}
