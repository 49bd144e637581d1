/*
 * Gives the region report table of the report database a select command and a date-range
 * condition. Both name JW_RegionRpt.TableName and are built by DBasic's generic helpers.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using Editor.Domain.EditorReport;
using Editor.Domain.SQL.Enum;
using Editor.Domain.SQL.Model;
using Editor.DalInterface.Basic;
using Editor.DalInterface.EditorReport;
using Editor.DalSQLite.Basic;
using SqlClauses;

namespace Editor.DalSQLite.EditorReport
{
    /// <summary>
    /// 地域报表数据访问 (报告库 JW_RegionRpt)
    /// </summary>
    public class DRegionRpt : DBasic, IRegionRpt, IBasic
    {
        /// <summary>
        /// Only the table is fixed; aWhere, aSorts, aGroups and aColumns go to
        /// GetTableSelectCommand unchanged.
        /// </summary>
        public DbCommand GetSelectCommand(DbConnection aConn, List<SqlWhere> aWhere, List<SqlSort> aSorts, List<SqlGroup> aGroups, params SqlColumn[] aColumns) { return GetTableSelectCommand(aConn, JW_RegionRpt.TableName, aWhere, aSorts, aGroups, aColumns); }
        /// <summary>
        /// aLeft goes through FormatDate and aRight through FormatTimestamp before becoming the
        /// BetweenAnd pair.
        /// </summary>
        public SqlWhere GetWhereBetweenAnd(ESqlConnectionSign aConnectionSign, string aColumnName, DateTime aLeft, DateTime aRight) { return GetWhere(JW_RegionRpt.TableName, aColumnName, aConnectionSign, ESqlSearchSign.BetweenAnd, new object[] { SqlClauseHelper.FormatDate(aLeft), SqlClauseHelper.FormatTimestamp(aRight) }); }
    }
}
