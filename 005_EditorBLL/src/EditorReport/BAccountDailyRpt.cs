using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using Editor.BLL.Factory;
using Editor.Domain.CommEnum;
using Editor.Domain.EditorReport;
using Editor.Domain.EditorReport.TableColumn;
using Editor.Domain.SQL.Enum;
using Editor.Domain.SQL.Model;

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
    }
}
