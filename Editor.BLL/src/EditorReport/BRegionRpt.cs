/*
 * Totals the cost per province from the report database: rows of a date range come from one DAL
 * select, then device filtering, grouping and ordering happen in memory.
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
    /// 地域报表业务 (报告库)
    /// </summary>
    public static class BRegionRpt
    {
        /// <summary>
        /// 地域消费: the cost of each province between aStartDate and aEndDate on device
        /// aDeviceType (every device for All), highest first.
        /// </summary>
        public static List<RegionReportModel> GetCostList(DbConnection aConn, DateTime aStartDate, DateTime aEndDate, EDeviceType aDeviceType)
        {
            var lDal = DalFactory.EditorReport.RegionRpt;
            // Just the date range is part of the query; the device test runs on the loaded rows,
            // and All skips it.
            List<SqlWhere> lWhere = new List<SqlWhere> { lDal.GetWhereBetweenAnd(ESqlConnectionSign.And, CRegionRpt.ReportDate, aStartDate, aEndDate) };
            // Each province's rows across days, and across devices for All, become one
            // RegionReportModel, e.g. costs 2 and 6 make 8; an empty range yields an empty list.
            return lDal.GetList<MRegionRpt>(lDal.GetSelectCommand(aConn, lWhere, null, null))
                .Where(r => aDeviceType == EDeviceType.All || r.DeviceType == aDeviceType)
                .GroupBy(r => r.Province)
                .Select(g => new RegionReportModel { Region = g.Key, Cost = g.Sum(r => r.Cost) })
                .OrderByDescending(m => m.Cost).ToList();
        }
    }
}
