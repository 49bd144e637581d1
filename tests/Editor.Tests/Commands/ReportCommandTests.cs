using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using Editor.BLL.EditorReport;
using Editor.BLL.Factory;
using Editor.Domain.CommEnum;
using Editor.Domain.Common;
using Editor.Domain.Config;
using Editor.Domain.EditorReport;
using Editor.Domain.EditorReport.TableColumn;
using Editor.Domain.SQL.Enum;
using Editor.Domain.SQL.Model;
using Editor.Tests.Dal;
using Privonex.baiduapi;
using Xunit;

namespace Editor.Tests.Commands
{
    /// <summary>
    /// ReportCommand's worker path: the account report is asked of the API stand-in, downloaded over
    /// this machine's loopback with 003's DownloadFileHelper and stored in the account's report
    /// database, where the total report sums it.
    /// </summary>
    public class ReportCommandTests
    {
        private static readonly DateTime Start = new DateTime(2024, 3, 1);
        private static readonly DateTime End = new DateTime(2024, 3, 7);

        private static DBKey NewAccount()
        {
            DBKey lKey = DalTestDb.NewKey(EDBType.EditorReport);
            ReportService.ReportFolder = Path.Combine(EditorConfig.SysBaseFilePath, "Report");
            ReportService.ReportDataFolder = Path.Combine(EditorConfig.SysBaseFilePath, "ReportData");
            Directory.CreateDirectory(ReportService.ReportDataFolder);
            File.WriteAllLines(Path.Combine(ReportService.ReportDataFolder, lKey.Key + ".txt"), new[]
            {
                ReportService.AccountReportHeader,
                "2024-03-01\t1\t100\t4\t2.5\t0.625\t0.04\t25",
                "2024-03-07\t2\t50\t1\t1.5\t1.5\t0.02\t30",
                "2024-03-08\t1\t900\t90\t90\t1\t0.1\t100"
            });
            return lKey;
        }

        /// <summary>
        /// The stored rows of the days, as the total report sums them: "impressions clicks cost rows".
        /// </summary>
        private static string Sum(DBKey aKey)
        {
            DbConnection lConn = DalFactory.DBManager.DBConn.GetConn(aKey);
            SqlWhere lWhere = DalFactory.EditorReport.AccountDailyRpt.GetWhereBetweenAnd(ESqlConnectionSign.And, CAccountDailyRpt.ReportDate, Start, End);
            List<MAccountDailyRpt> lRows = BAccountDailyRpt.GetList(lConn, new List<SqlWhere> { lWhere });
            return string.Join(" ", lRows.Sum(r => r.Impression), lRows.Sum(r => r.Click), lRows.Sum(r => r.Cost), lRows.Count);
        }

        /// <summary>
        /// The days asked for are stored, one row a day and device; a second download replaces them.
        /// </summary>
        [Fact]
        public void Download_StoresTheReportRowsOfTheDays()
        {
            DBKey lKey = NewAccount();
            long lAccountID = long.Parse(lKey.Key);

            Assert.Equal(ResultStatus.Success, BAccountDailyRpt.Download(new TaskCommand(lKey, "report", null, ETaskType.Download, true), lAccountID, Start, End).status);
            Assert.Equal(ResultStatus.Success, BAccountDailyRpt.Download(new TaskCommand(lKey, "report", null, ETaskType.Download, true), lAccountID, Start, End).status);

            Assert.Equal("150 5 4 2", Sum(lKey));
        }

        [Fact]
        public void Download_CancelledTaskStoresNothing()
        {
            DBKey lKey = NewAccount();
            TaskCommand lTask = new TaskCommand(lKey, "report", null, ETaskType.Download, true);
            lTask.Cancel();

            Assert.Equal(ResultStatus.Cancel, BAccountDailyRpt.Download(lTask, long.Parse(lKey.Key), Start, End).status);
            Assert.Equal("0 0 0 0", Sum(lKey));
        }
    }
}
