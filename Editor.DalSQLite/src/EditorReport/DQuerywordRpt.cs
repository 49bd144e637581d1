/*
 * Gives the search-word report table of the report database a select command and a date-range
 * condition. Both name JW_QuerywordRpt.TableName and are built by DBasic's generic helpers.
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
    /// 搜索词报表数据访问 (报告库 report_jw_querywordrpt)
    /// </summary>
    public class DQuerywordRpt : DBasic, IQuerywordRpt, IBasic
    {
        /// <summary>
        /// Sorting, grouping and the column list pass through unchanged to GetTableSelectCommand.
        /// Conditions from GetWhereBetweenAnd can be part of aWhere.
        /// </summary>
        public DbCommand GetSelectCommand(DbConnection aConn, List<SqlWhere> aWhere, List<SqlSort> aSorts, List<SqlGroup> aGroups, params SqlColumn[] aColumns) { return GetTableSelectCommand(aConn, JW_QuerywordRpt.TableName, aWhere, aSorts, aGroups, aColumns); }
        /// <summary>
        /// The two BetweenAnd bounds are formatted apart: aLeft as a date and aRight as a
        /// timestamp.
        /// </summary>
        public SqlWhere GetWhereBetweenAnd(ESqlConnectionSign aConnectionSign, string aColumnName, DateTime aLeft, DateTime aRight) { return GetWhere(JW_QuerywordRpt.TableName, aColumnName, aConnectionSign, ESqlSearchSign.BetweenAnd, new object[] { SqlClauseHelper.FormatDate(aLeft), SqlClauseHelper.FormatTimestamp(aRight) }); }
    }
}
