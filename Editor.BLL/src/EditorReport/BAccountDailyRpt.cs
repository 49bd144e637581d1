using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Linq;
using Editor.BLL.Factory;
using Editor.Domain.CommEnum;
using Editor.Domain.Common;
using Editor.Domain.Config;
using Editor.Domain.EditorReport;
using Editor.Domain.EditorReport.TableColumn;
using Editor.Domain.SQL.Enum;
using Editor.Domain.SQL.Model;
using Privonex.baiduapi;
using Privonex.baiduapi.Model;
using Pro.Common;

namespace Editor.BLL.EditorReport
{
    /// <summary>
    /// 账户日报业务 (报告库)
    /// </summary>
    public static class BAccountDailyRpt
    {
        /// <summary>
        /// 获取账户日报: the rows of the report database aConn that meet aWhere.
        /// </summary>
        public static List<MAccountDailyRpt> GetList(DbConnection aConn, List<SqlWhere> aWhere)
        {
            return DalFactory.EditorReport.AccountDailyRpt.GetList<MAccountDailyRpt>(DalFactory.EditorReport.AccountDailyRpt.GetSelectCommand(aConn, aWhere, null, null));
        }

        /// <summary>
        /// 按日汇总: the clicks, cost and impressions between aStartDate and aEndDate of device
        /// aDeviceType (every device for All), one row per report date, oldest first.
        /// </summary>
        public static List<MAccountDailyRpt> GetDailyList(DbConnection aConn, DateTime aStartDate, DateTime aEndDate, EDeviceType aDeviceType)
        {
            SqlWhere lWhere = DalFactory.EditorReport.AccountDailyRpt.GetWhereBetweenAnd(ESqlConnectionSign.And, CAccountDailyRpt.ReportDate, aStartDate, aEndDate);
            return GetList(aConn, new List<SqlWhere> { lWhere })
                .Where(r => aDeviceType == EDeviceType.All || r.DeviceType == aDeviceType)
                .GroupBy(r => r.ReportDate.Date).OrderBy(g => g.Key)
                .Select(g => new MAccountDailyRpt { ReportDate = g.Key, DeviceType = aDeviceType, Click = g.Sum(r => r.Click), Cost = g.Sum(r => r.Cost), Impression = g.Sum(r => r.Impression) })
                .ToList();
        }

        /// <summary>
        /// 下载账户报告: asks the platform's API for the report of account aAccountID from aStartDate to
        /// aEndDate, downloads its file into EditorConfig.DownloadReportPath (DownloadFileHelper) and
        /// stores its rows in the account's report database. The answer of the request, or of the
        /// download (Success once the rows are stored; Cancel when cancelled).
        /// </summary>
        public static ApiResult<object> Download(TaskCommand aTask, long aAccountID, DateTime aStartDate, DateTime aEndDate)
        {
            ApiHeader lHeader = new ApiHeader { accountId = aAccountID };
            ApiResult<getProfessionalReportIdResponseInfo> lReport = new ReportService(lHeader).getProfessionalReportId(new ReportRequestType { startDate = aStartDate, endDate = aEndDate });
            if (lReport.status != ResultStatus.Success)
            {
                return new ApiResult<object> { status = lReport.status, header = lReport.header };
            }
            string lFileId = lReport.body.data[0].reportId;
            Directory.CreateDirectory(EditorConfig.DownloadReportPath);
            string lFile = Path.Combine(EditorConfig.DownloadReportPath, lFileId);
            ApiResult<object> lResult = DownloadFileHelper.Download(aTask, lHeader, lFileId, lFile);
            if (lResult != null && lResult.status == ResultStatus.Success)
            {
                Import(new DBKey { DBType = EDBType.EditorReport, Key = aAccountID.ToString() }, lFile);
            }
            return lResult;
        }

        /// <summary>
        /// 导入账户报告: each row of report file aFile below its header (the columns of
        /// ReportService.AccountReportHeader) replaces the stored row of its day and device in the
        /// report database aReportKey. The number of rows stored.
        /// </summary>
        public static int Import(DBKey aReportKey, string aFile)
        {
            DbConnection lConn = DalFactory.DBManager.DBConn.GetConn(aReportKey);
            int lCount = 0;
            foreach (string[] lField in File.ReadAllLines(aFile).Skip(1).Where(l => l.Length > 0).Select(l => l.Split('\t')))
            {
                MAccountDailyRpt lRow = new MAccountDailyRpt
                {
                    ReportDate = DateTime.ParseExact(lField[0], "yyyy-MM-dd", CultureInfo.InvariantCulture),
                    DeviceType = (EDeviceType)int.Parse(lField[1]),
                    Impression = long.Parse(lField[2]),
                    Click = long.Parse(lField[3]),
                    Cost = double.Parse(lField[4], CultureInfo.InvariantCulture),
                    Cpc = double.Parse(lField[5], CultureInfo.InvariantCulture),
                    Ctr = double.Parse(lField[6], CultureInfo.InvariantCulture),
                    Cpm = double.Parse(lField[7], CultureInfo.InvariantCulture),
                    LastUpdateTime = MyTools.CurrentDateTime()
                };
                DbCommand lCmd = DalFactory.EditorReport.AccountDailyRpt.GetReplaceCommand(lConn);
                DalFactory.EditorReport.AccountDailyRpt.SetModelParameter(lCmd, lRow);
                lCount += lCmd.ExecuteNonQuery();
            }
            return lCount;
        }
    }
}
