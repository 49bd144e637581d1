/*
 * Sums the cost of each query word from the report database: one DAL select by date range, then
 * the device filter, grouping and ordering run in memory.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using Editor.BLL.Factory;
using Editor.Domain.CommEnum;
using Editor.Domain.Common.Report;
using Editor.Domain.EditorReport;
using Editor.Domain.EditorReport.TableColumn;
using Editor.Domain.SQL.Enum;
using Editor.Domain.SQL.Model;

namespace Editor.BLL.EditorReport
{
    /// <summary>
    /// 搜索词报表业务 (报告库)
    /// </summary>
    public static class BQuerywordRpt
    {
        /// <summary>
        /// 搜索词消费: the cost of each query word between aStartDate and aEndDate on device
        /// aDeviceType (every device for All), highest first.
        /// </summary>
        public static List<QuerywordReportModel> GetCostList(DbConnection aConn, DateTime aStartDate, DateTime aEndDate, EDeviceType aDeviceType)
        {
            var lDal = DalFactory.EditorReport.QuerywordRpt;
            // Only the date range goes into the query; device is matched on the loaded rows, and
            // EDeviceType.All keeps every row.
            List<SqlWhere> lWhere = new List<SqlWhere> { lDal.GetWhereBetweenAnd(ESqlConnectionSign.And, CQuerywordRpt.ReportDate, aStartDate, aEndDate) };
            // Rows of one word over several days or devices fold into one entry, e.g. costs 3.5
            // and 1.5 give 5.0; ties keep first-seen order, and an empty range gives an empty
            // list.
            return lDal.GetList<MQuerywordRpt>(lDal.GetSelectCommand(aConn, lWhere, null, null))
                .Where(r => aDeviceType == EDeviceType.All || r.DeviceType == aDeviceType)
                .GroupBy(r => r.Queryword)
                .Select(g => new QuerywordReportModel { Queryword = g.Key, Cost = g.Sum(r => r.Cost) })
                .OrderByDescending(m => m.Cost).ToList();
        }
    }
}
