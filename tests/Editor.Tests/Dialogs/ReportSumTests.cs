/*
 * Fills a new report database with rows on two March days and one April day, for two devices. It
 * then checks that the report reads keep only the rows of the range and device, and sum them per
 * day, per query word and per region. Each test opens its own connection under a fresh DalTestDb
 * key and writes rows with raw SQL through Insert. Results are flattened into joined strings, so
 * one comparison checks both the sums and their order.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.Linq;
using Editor.BLL.EditorReport;
using Editor.BLL.Factory;
using Editor.DalInterface.Basic;
using Editor.Domain.CommEnum;
using Editor.Tests.Dal;
using Xunit;

namespace Editor.Tests.Dialogs
{
    /// <summary>
    /// The report parts' reads: the report database's rows of the range and device, summed per
    /// day (click and cost parts), per query word and per region.
    /// </summary>
    public class ReportSumTests
    {
        /// <summary>
        /// Day2 and Day3 fall inside the March range that every read uses; Later, in April, lies
        /// outside it, so its rows must never reach a sum.
        /// </summary>
        private static readonly DateTime Day2 = new DateTime(2024, 3, 2), Day3 = new DateTime(2024, 3, 3), Later = new DateTime(2024, 4, 2);

        private static void Insert(IBasic aDal, DbConnection aConn, string aSql, params object[] aValues)
        {
            aDal.GetCustomCommand(aConn, aSql, aValues.Select((v, i) => (DbParameter)new SQLiteParameter("@p" + i, v)).ToList()).ExecuteNonQuery();
        }

        [Fact]
        public void AccountDaily_SummedPerDayOfTheDevice()
        {
            DbConnection lConn = DalFactory.DBManager.DBConn.GetConn(DalTestDb.NewKey(EDBType.EditorReport));
            string lSql = "INSERT INTO JW_AccountDailyRpt (ReportDate, DeviceType, Click, Cost, Impression) VALUES (@p0, @p1, @p2, @p3, @p4)";
            Insert(DalFactory.EditorReport.AccountDailyRpt, lConn, lSql, Day2, (short)EDeviceType.PC, 2L, 1.5, 10L);
            Insert(DalFactory.EditorReport.AccountDailyRpt, lConn, lSql, Day2, (short)EDeviceType.Mobile, 3L, 2.0, 20L);
            Insert(DalFactory.EditorReport.AccountDailyRpt, lConn, lSql, Day3, (short)EDeviceType.PC, 1L, 0.5, 5L);
            Insert(DalFactory.EditorReport.AccountDailyRpt, lConn, lSql, Later, (short)EDeviceType.PC, 9L, 9.0, 9L);

            // Each day prints as day of month, then the click, cost and impression sums; 2.0
            // prints as "2" through double's default formatting.
            Func<EDeviceType, string> lDaily = d => string.Join(";", BAccountDailyRpt.GetDailyList(lConn, new DateTime(2024, 3, 1), new DateTime(2024, 3, 31), d)
                .Select(r => r.ReportDate.Day + ":" + r.Click + "," + r.Cost + "," + r.Impression));
            // All adds both devices. Day2 gives clicks 2+3=5, cost 1.5+2.0=3.5 and impressions
            // 10+20=30, while the April row of 9s is left out by the range.
            Assert.Equal("2:5,3.5,30;3:1,0.5,5", lDaily(EDeviceType.All));
            Assert.Equal("2:2,1.5,10;3:1,0.5,5", lDaily(EDeviceType.PC));
            // Mobile has only the Day2 row, so Day3 is absent rather than shown with zeros.
            Assert.Equal("2:3,2,20", lDaily(EDeviceType.Mobile));
        }

        [Fact]
        public void QuerywordAndRegion_CostSummedPerWordAndRegionOfTheDevice_HighestFirst()
        {
            DbConnection lConn = DalFactory.DBManager.DBConn.GetConn(DalTestDb.NewKey(EDBType.EditorReport));
            string lWord = "INSERT INTO report_jw_querywordrpt (Queryword, ReportDate, DeviceType, Cost) VALUES (@p0, @p1, @p2, @p3)";
            Insert(DalFactory.EditorReport.QuerywordRpt, lConn, lWord, "shoes", Day2, (short)EDeviceType.PC, 1.0);
            Insert(DalFactory.EditorReport.QuerywordRpt, lConn, lWord, "shoes", Day3, (short)EDeviceType.Mobile, 2.5);
            Insert(DalFactory.EditorReport.QuerywordRpt, lConn, lWord, "hats", Day3, (short)EDeviceType.PC, 3.0);
            Insert(DalFactory.EditorReport.QuerywordRpt, lConn, lWord, "hats", Later, (short)EDeviceType.PC, 9.0);
            string lRegion = "INSERT INTO JW_RegionRpt (Province, RegionID, ReportDate, DeviceType, Cost) VALUES (@p0, @p1, @p2, @p3, @p4)";
            Insert(DalFactory.EditorReport.RegionRpt, lConn, lRegion, "北京", 1L, Day2, (short)EDeviceType.PC, 1.0);
            Insert(DalFactory.EditorReport.RegionRpt, lConn, lRegion, "北京", 1L, Day2, (short)EDeviceType.Mobile, 2.5);
            Insert(DalFactory.EditorReport.RegionRpt, lConn, lRegion, "上海", 2L, Day3, (short)EDeviceType.Mobile, 3.0);

            DateTime lStart = new DateTime(2024, 3, 1), lEnd = new DateTime(2024, 3, 31);
            // All sums shoes over both devices, 1.0+2.5=3.5, which tops hats' 3, whose April 9.0
            // is out of range; the larger cost comes first.
            Assert.Equal("shoes:3.5;hats:3", string.Join(";", BQuerywordRpt.GetCostList(lConn, lStart, lEnd, EDeviceType.All).Select(m => m.Queryword + ":" + m.Cost)));
            // PC alone flips the order, hats 3 before shoes 1, so the order follows the summed
            // cost.
            Assert.Equal("hats:3;shoes:1", string.Join(";", BQuerywordRpt.GetCostList(lConn, lStart, lEnd, EDeviceType.PC).Select(m => m.Queryword + ":" + m.Cost)));
            Assert.Equal("北京:3.5;上海:3", string.Join(";", BRegionRpt.GetCostList(lConn, lStart, lEnd, EDeviceType.All).Select(m => m.Region + ":" + m.Cost)));
            // Mobile keeps 上海's 3 and only 北京's 2.5 row, which now puts 上海 first.
            Assert.Equal("上海:3;北京:2.5", string.Join(";", BRegionRpt.GetCostList(lConn, lStart, lEnd, EDeviceType.Mobile).Select(m => m.Region + ":" + m.Cost)));
        }
    }
}
