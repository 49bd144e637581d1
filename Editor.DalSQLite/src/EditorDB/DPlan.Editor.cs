/*
 * Builds the SQL commands and conditions for the plan table by handing planTableName, and JW_Plan
 * where a column list is needed, to DBasic's generic table builders. The command getters build
 * commands on the caller's connection. The Where getters return SqlWhere items that callers gather
 * into a list and pass back to GetSelectCommand, GetUpdateCommand or GetRestoreCommand. Every
 * condition here names the plan table, so it belongs only in commands on that table.
 */
using System.Collections.Generic;
using System.Data.Common;
using Editor.Domain.EditorDB;
using Editor.Domain.SQL.Enum;
using Editor.Domain.SQL.Model;
using Editor.DalInterface.EditorDB;
using Editor.DalSQLite.Basic;
using Pro.Common;

namespace Editor.DalSQLite.EditorDB
{
    /// <summary>
    /// The plan builders on the editor's own plan columns (CPlan), in DAccount's pattern. The
    /// insert and replace builders of the other pieces name another program's columns, so a new
    /// plan row goes through GetAddCommand.
    /// </summary>
    public partial class DPlan : DBasic, IPlan
    {
        #region 基础
        /// <summary>
        /// 获取新增命令对象: every plan column, bound with SetModelParameter(aComm, aModel).
        /// </summary>
        public DbCommand GetAddCommand(DbConnection aConn) { return GetTableInsertCommand(aConn, planTableName, typeof(JW_Plan)); }
        /// <summary>
        /// Sorting, grouping and the column list pass through unchanged; only the table is fixed
        /// here.
        /// </summary>
        public DbCommand GetSelectCommand(DbConnection aConn, List<SqlWhere> aWhere, List<SqlSort> aSorts, List<SqlGroup> aGroups, params SqlColumn[] aColumns) { return GetTableSelectCommand(aConn, planTableName, aWhere, aSorts, aGroups, aColumns); }
        /// <summary>
        /// Updates the columns named in aColumns on the rows matched by aWhere.
        /// </summary>
        public DbCommand GetUpdateCommand(DbConnection aConn, List<SqlWhere> aWhere, params string[] aColumns) { return GetTableUpdateCommand(aConn, planTableName, aWhere, aColumns); }
        /// <summary>
        /// Same update, but the condition comes from GetUuidWhere for aUuid, so the caller does not
        /// build it.
        /// </summary>
        public DbCommand GetUpdateCommand(DbConnection aConn, long aUuid, params string[] aColumns) { return GetTableUpdateCommand(aConn, planTableName, GetUuidWhere(planTableName, aUuid), aColumns); }
        public DbCommand GetRestoreCommand(DbConnection aConn, List<SqlWhere> aWhere) { return GetTableRestoreCommand(aConn, planTableName, typeof(JW_Plan), aWhere); }
        /// <summary>
        /// Both upload builders share GetTableUploadCommand. The add form passes aID, and the
        /// update form below passes null in its place.
        /// </summary>
        public DbCommand GetUploadAddCommand(DbConnection aConn, long aUuid, long aID) { return GetTableUploadCommand(aConn, planTableName, typeof(JW_Plan), aUuid, aID); }
        public DbCommand GetUploadUpdateCommand(DbConnection aConn, long aUuid) { return GetTableUploadCommand(aConn, planTableName, typeof(JW_Plan), aUuid, null); }
        /// <summary>
        /// aColumn and the table name go into the SQL text as they are, so aColumn must be a plain
        /// column name. MyConvert.ToLong turns the scalar into the result. On an empty table, MAX
        /// yields NULL.
        /// </summary>
        public long GetMax(DbConnection aConn, string aColumn) { return MyConvert.ToLong(ExecuteScalar(aConn, string.Format("SELECT MAX({0}) FROM {1};", aColumn, planTableName))); }
        #endregion

        #region Where
        /// <summary>
        /// Equal and NotEqual differ only in the search sign passed to GetWhere.
        /// </summary>
        public SqlWhere GetWhereEqual(ESqlConnectionSign aConnectionSign, string aColumnName, object aValue) { return GetWhere(planTableName, aColumnName, aConnectionSign, ESqlSearchSign.Equal, aValue); }
        public SqlWhere GetWhereNotEqual(ESqlConnectionSign aConnectionSign, string aColumnName, object aValue) { return GetWhere(planTableName, aColumnName, aConnectionSign, ESqlSearchSign.UnEqual, aValue); }
        /// <summary>
        /// The list becomes an array so that Contain gets its values as one array. A null list
        /// throws at ToArray, and an empty list gives an empty array.
        /// </summary>
        public SqlWhere GetWhereContain(ESqlConnectionSign aConnectionSign, string aColumnName, List<long> aValue) { return GetWhere(planTableName, aColumnName, aConnectionSign, ESqlSearchSign.Contain, aValue.ToArray()); }
        /// <summary>
        /// Same as the long overload, for int keys.
        /// </summary>
        public SqlWhere GetWhereContain(ESqlConnectionSign aConnectionSign, string aColumnName, List<int> aValue) { return GetWhere(planTableName, aColumnName, aConnectionSign, ESqlSearchSign.Contain, aValue.ToArray()); }
        #endregion
    }
}
