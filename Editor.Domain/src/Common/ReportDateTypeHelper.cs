/*
 * Turns a report period choice into a two-item list holding the start and end dates, with time of
 * day dropped. Most periods end yesterday, which leaves today out. The current week and month
 * start on Monday and on day 1. The last week and last month are whole calendar periods built from
 * the first-day and last-day helpers below.
 */
using System;
using System.Collections.Generic;

namespace Editor.Domain.Common
{
    public class ReportDateTypeHelper
    {
        /// <summary>
        /// Returns [start, end] as dates at midnight, or null if anything throws.
        /// </summary>
        public static List<DateTime> GetDateRange(Editor.Domain.CommEnum.EReportDateType DateRange)
        {
            try
            {
                List<DateTime> DateRangeValue = new List<DateTime>();
                // Both default to now, so None, Today, Custom and any value without a case give
                // [today, today].
                DateTime StartDate = System.DateTime.Now;
                DateTime EndDate = System.DateTime.Now;
                switch (DateRange)
                {
                    case  Editor.Domain.CommEnum.EReportDateType.Yesterday:
                        StartDate = System.DateTime.Now.AddDays(-1);
                        EndDate = System.DateTime.Now.AddDays(-1); ;
                        break;
                    case  Editor.Domain.CommEnum.EReportDateType.LastThreeDay:
                        // Example: run on the 15th, this gives the 12th to the 14th, three days
                        // ending yesterday.
                        StartDate = System.DateTime.Now.AddDays(-3);
                        EndDate = System.DateTime.Now.AddDays(-1);
                        break;
                    case Editor.Domain.CommEnum.EReportDateType.LastSevenDay:
                        StartDate = System.DateTime.Now.AddDays(-7);
                        EndDate = System.DateTime.Now.AddDays(-1);
                        break;
                    case Editor.Domain.CommEnum.EReportDateType.LastThirtyDay:
                        StartDate = System.DateTime.Now.AddDays(-30);
                        EndDate = System.DateTime.Now.AddDays(-1);
                        break;
                    case  Editor.Domain.CommEnum.EReportDateType.CurrentWeek:
                        StartDate = GetWeekFirstDayMon(System.DateTime.Now);
                        EndDate =  System.DateTime.Now.AddDays(-1);
                        // On a Monday the week starts today but the range ends yesterday, so start
                        // is pulled back and the result is just yesterday.
                        if (StartDate > EndDate)
                        {
                            StartDate = EndDate;
                        }
                        break;
                    case  Editor.Domain.CommEnum.EReportDateType.CurrentMonth:
                        StartDate = GetMonthFirstDay(System.DateTime.Now);
                        EndDate = System.DateTime.Now.AddDays(-1);
                        // On day 1 the start is today, after yesterday, so the range collapses to
                        // yesterday, the last day of the previous month.
                        if (StartDate > EndDate)
                        {
                            StartDate = EndDate;
                        }
                        break;
                    case Editor.Domain.CommEnum.EReportDateType.LastWeek:
                        // Going back seven days lands in the previous week, which is then widened
                        // to its Monday through Sunday.
                        StartDate = GetWeekFirstDayMon(System.DateTime.Now.AddDays(-7));
                        EndDate = GetWeekLastDaySun(System.DateTime.Now.AddDays(-7));
                        break;
                    case Editor.Domain.CommEnum.EReportDateType.LastMonth:
                        // AddMonths(-1) keeps the result inside the previous month even from day
                        // 31, so the first and last days are always of that month.
                        StartDate = GetMonthFirstDay(System.DateTime.Now.AddMonths(-1));
                        EndDate = GetMonthLastDay(System.DateTime.Now.AddMonths(-1));
                        break;
                    case  Editor.Domain.CommEnum.EReportDateType.None:

                        break;
                    case  CommEnum.EReportDateType.Today:

                        break;
                    case  Editor.Domain.CommEnum.EReportDateType.Custom:

                        break;
                }
                DateRangeValue.Add(StartDate.Date);
                DateRangeValue.Add(EndDate.Date);
                return DateRangeValue;
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
                return null;
            }
        }

        public static DateTime GetMonthFirstDay(DateTime datetime)
        {
            // Moves back Day - 1 days and keeps the time of day; for example, the 17th moves back
            // 16 days to the 1st.
            return datetime.AddDays(1 - datetime.Day);
        }


        public static DateTime GetMonthLastDay(DateTime datetime)
        {
            // First day plus one month is day 1 of the next month, and one day back is the last
            // day; for a 30-day month this gives day 30.
            DateTime monthFirstDay = datetime.AddDays(1 - datetime.Day);
            monthFirstDay = monthFirstDay.AddMonths(1);
            return monthFirstDay.AddDays(-1);
        }
        /// <summary>
        /// 取得星期一的日期
        /// </summary>
        /// <param name="datetime"></param>
        /// <returns></returns>
        public static DateTime GetWeekFirstDayMon(DateTime datetime)
        {
            // DayOfWeek counts Sunday as 0 and Monday as 1.
            int weeknow = Convert.ToInt32(datetime.DayOfWeek);
            // Maps Monday to 0 up to Sunday to 6, the days since Monday; a Wednesday (3) gives 2,
            // and a Sunday goes back 6 days, so Sunday ends its week.
            weeknow = (weeknow == 0 ? (7 - 1) : (weeknow - 1));
            int daydiff = (-1) * weeknow;
            // The round trip through a yyyy-MM-dd string drops the time of day.
            return Convert.ToDateTime(datetime.AddDays(daydiff).ToString("yyyy-MM-dd"));
        }

        public static DateTime GetWeekLastDaySun(DateTime datetime)
        {
            int weeknow = Convert.ToInt32(datetime.DayOfWeek);
            // Sunday counts as 7, so it moves 0 days; a Wednesday (3) moves forward 4 days to
            // Sunday.
            weeknow = (weeknow == 0 ? 7 : weeknow);
            int daydiff = (7 - weeknow);
            return Convert.ToDateTime(datetime.AddDays(daydiff).ToString("yyyy-MM-dd"));
        }
    }
}
