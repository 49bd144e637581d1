/*
 * Checks the static date helpers against today's date, the line counter on a temporary file, the
 * single shared copy/cut entry, and DBKey's equality. Date expectations are built from
 * DateTime.Today, so they hold on any day the tests run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Editor.Domain.CommEnum;
using Editor.Domain.Common;
using Xunit;

namespace Editor.Tests.Domain
{
    /// <summary>
    /// Report date ranges, line counts, the copy/cut clipboard and database keys.
    /// </summary>
    public class CommonHelperTests
    {
        [Fact]
        public void GetDateRange_EndsYesterdayForTheLastDays()
        {
            List<DateTime> range = ReportDateTypeHelper.GetDateRange(EReportDateType.LastSevenDay);
            // LastSevenDay runs from seven days ago to yesterday, seven days that leave today out;
            // Today is a one-day range.
            Assert.Equal(new[] { DateTime.Today.AddDays(-7), DateTime.Today.AddDays(-1) }, range);
            Assert.Equal(new[] { DateTime.Today, DateTime.Today }, ReportDateTypeHelper.GetDateRange(EReportDateType.Today));
        }

        [Fact]
        public void GetDateRange_LastMonthAndLastWeekAreWholePeriods()
        {
            List<DateTime> month = ReportDateTypeHelper.GetDateRange(EReportDateType.LastMonth);
            // The first of last month, such as 1 Feb 2024 when run in March 2024; one month on,
            // less a day, gives 29 Feb.
            DateTime first = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-1);
            Assert.Equal(new[] { first, first.AddMonths(1).AddDays(-1) }, month);
            List<DateTime> week = ReportDateTypeHelper.GetDateRange(EReportDateType.LastWeek);
            Assert.Equal(DayOfWeek.Monday, week[0].DayOfWeek);
            Assert.Equal(week[0].AddDays(6), week[1]);
            // Last week's Sunday lies before today, but no more than seven days back.
            Assert.True(week[1] < DateTime.Today && week[1] >= DateTime.Today.AddDays(-7));
            List<DateTime> current = ReportDateTypeHelper.GetDateRange(EReportDateType.CurrentWeek);
            Assert.True(current[0] <= current[1]);
        }

        [Fact]
        public void WeekAndMonthBounds_SundayEndsTheWeek()
        {
            // 10 Mar 2024 is a Sunday. Its week starts on Monday 4 Mar, and it is the last day of
            // its own week, not the first of the next.
            DateTime sunday = new DateTime(2024, 3, 10);
            Assert.Equal(new DateTime(2024, 3, 4), ReportDateTypeHelper.GetWeekFirstDayMon(sunday));
            Assert.Equal(sunday, ReportDateTypeHelper.GetWeekLastDaySun(sunday));
            // 2024 is a leap year, so February ends on the 29th; only the date part is compared.
            Assert.Equal(new DateTime(2024, 2, 29), ReportDateTypeHelper.GetMonthLastDay(new DateTime(2024, 2, 10)).Date);
        }

        [Fact]
        public void GetMaxCount_CountsLineFeedsOrReadLines()
        {
            string path = Path.GetTempFileName();
            try
            {
                // The text has two line feeds and three lines. The form without an encoding counts
                // the feeds, and the form with one counts the lines read.
                File.WriteAllText(path, "a\nb\nc");
                Assert.Equal(2, FileHelper.GetMaxCount(path));
                Assert.Equal(3, FileHelper.GetMaxCount(path, Encoding.UTF8));
                // A missing file gives 0 in both forms.
                Assert.Equal(0, FileHelper.GetMaxCount(path + ".missing"));
                Assert.Equal(0, FileHelper.GetMaxCount(path + ".missing", Encoding.UTF8));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void CopyCutPaste_KeepsOneEntryAndHandsOutCopies()
        {
            DBKey key = new DBKey { DBType = EDBType.EditorDB, Key = "1" };
            CopyCutPasteHelper.SetData(CopyCutPasteType.Cut, EDataType.Plan, key, new List<long> { 1, 2 });
            // The helper holds one entry, so this second call replaces the cut of plans 1 and 2.
            CopyCutPasteHelper.SetData(CopyCutPasteType.Copy, EDataType.Group, key, new List<long> { 3 });
            CopyCutPasteModel model = CopyCutPasteHelper.GetModel();
            Assert.Equal(CopyCutPasteType.Copy, model.EditType);
            Assert.Equal(EDataType.Group, model.DataType);
            Assert.Equal(new List<long> { 3 }, model.Indexs);
            // GetModel hands out a copy, so adding to the returned list leaves the stored one with
            // a single index.
            model.Indexs.Add(4);
            Assert.Single(CopyCutPasteHelper.GetModel().Indexs);

            // A null index list: logged, the entry is left cleared but for the fields set first.
            CopyCutPasteHelper.SetData(CopyCutPasteType.Cut, EDataType.Idea, key, null);
            Assert.Equal(EDataType.Idea, CopyCutPasteHelper.GetModel().DataType);
            Assert.Empty(CopyCutPasteHelper.GetModel().Indexs);
            CopyCutPasteHelper.Clear();
            Assert.Equal(CopyCutPasteType.None, CopyCutPasteHelper.GetModel().EditType);
        }

        [Fact]
        public void DBKey_IdentityIsTypeAndKeyNotTag()
        {
            DBKey a = new DBKey { DBType = EDBType.EditorDB, Key = "7", Tag = "x" };
            DBKey b = new DBKey { DBType = EDBType.EditorDB, Key = "7", Tag = "y" };
            // The name is the type and the key joined by an underscore; with no key set, it is the
            // type alone.
            Assert.Equal("EditorDB_7", a.GetName());
            // Tag takes no part in equality or the hash, so b finds a's dictionary entry.
            Assert.Equal(a, b);
            Assert.Equal(a.GetHashCode(), b.GetHashCode());
            Assert.NotEqual(a, new DBKey { DBType = EDBType.EditorReport, Key = "7" });
            // Equals matches other keys only, not a string that equals the name.
            Assert.False(a.Equals("EditorDB_7"));
            Assert.Equal("EditorReport", new DBKey { DBType = EDBType.EditorReport }.GetName());
            Dictionary<DBKey, int> byKey = new Dictionary<DBKey, int> { { a, 1 } };
            Assert.Equal(1, byKey[b]);
        }
    }
}
