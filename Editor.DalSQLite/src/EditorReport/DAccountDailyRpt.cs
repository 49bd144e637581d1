/*
 * Reads and writes the account daily report table in the report database through DBasic's generic
 * builders, naming the table by EditorReportTable.JW_AccountDailyRpt. Conditions from
 * GetWhereBetweenAnd can go in the list passed to GetSelectCommand. Rows are written with
 * GetReplaceCommand, whose columns come from JW_AccountDailyRpt.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using Editor.Domain.EditorReport;
using Editor.Domain.EditorReport.TableName;
using Editor.Domain.SQL.Enum;
using Editor.Domain.SQL.Model;
using Editor.DalInterface.Basic;
using Editor.DalInterface.EditorReport;
using Editor.DalSQLite.Basic;
using SqlClauses;

namespace Editor.DalSQLite.EditorReport
{
    /// <summary>
    /// 账户日报表数据访问 (报告库 JW_AccountDailyRpt)
    /// </summary>
    public class DAccountDailyRpt : DBasic, IAccountDailyRpt, IBasic
    {
        /// <summary>
        /// Only the table is fixed here; the where list, sorts, groups and columns are passed on
        /// unchanged.
        /// </summary>
        public DbCommand GetSelectCommand(DbConnection aConn, List<SqlWhere> aWhere, List<SqlSort> aSorts, List<SqlGroup> aGroups, params SqlColumn[] aColumns) { return GetTableSelectCommand(aConn, EditorReportTable.JW_AccountDailyRpt, aWhere, aSorts, aGroups, aColumns); }
        /// <summary>
        /// aLeft is formatted with FormatDate and aRight with FormatTimestamp, as the first and
        /// second BetweenAnd values, the same as the other report tables' range conditions.
        /// </summary>
        public SqlWhere GetWhereBetweenAnd(ESqlConnectionSign aConnectionSign, string aColumnName, DateTime aLeft, DateTime aRight) { return GetWhere(EditorReportTable.JW_AccountDailyRpt, aColumnName, aConnectionSign, ESqlSearchSign.BetweenAnd, new object[] { SqlClauseHelper.FormatDate(aLeft), SqlClauseHelper.FormatTimestamp(aRight) }); }
        /// <summary>
        /// 获取插入或替换命令对象: every column, bound with SetModelParameter; the stored row of the same day and device is replaced.
        /// </summary>
        public DbCommand GetReplaceCommand(DbConnection aConn) { return GetTableReplaceCommand(aConn, EditorReportTable.JW_AccountDailyRpt, typeof(JW_AccountDailyRpt)); }
    }
}
