/*
 * Builds the idea table's insert, select, update, restore, condition and column parts by passing
 * the JW_Idea table name and entity type to the by-name table builders in DBasic. Every condition
 * and column made here carries that table name. GetMax runs its own scalar query through
 * ExecuteScalar. Insert commands leave their "@"+column placeholders for SetModelParameter to bind
 * before execution.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using Editor.Domain.EditorDB;
using Editor.Domain.SQL.Enum;
using Editor.Domain.SQL.Model;
using Editor.DalInterface.Basic;
using Editor.DalInterface.EditorDB;
using Editor.DalSQLite.Basic;
using Pro.Common;

namespace Editor.DalSQLite.EditorDB
{
    /// <summary>
    /// 创意表数据访问 (JW_Idea, columns CIdea), in DAccount's pattern.
    /// </summary>
    public class DIdea : DBasic, IIdea, IBasic
    {
        #region 唯一区域
        /// <summary>
        /// 表名
        /// </summary>
        private readonly string mTableName = JW_Idea.TableName;
        #endregion

        #region 基础
        /// <summary>
        /// 获取插入命令对象: every column of the entity, bound with SetModelParameter(aComm, aModel).
        /// </summary>
        public DbCommand GetInsertCommand(DbConnection aConn) { return GetTableInsertCommand(aConn, mTableName, typeof(JW_Idea)); }
        /// <summary>
        /// With no columns the select reads table.* of the idea table.
        /// </summary>
        public DbCommand GetSelectCommand(DbConnection aConn, List<SqlWhere> aWhere, List<SqlSort> aSorts, List<SqlGroup> aGroups, params SqlColumn[] aColumns) { return GetTableSelectCommand(aConn, mTableName, aWhere, aSorts, aGroups, aColumns); }
        /// <summary>
        /// An empty column list yields SELECT 1, so nothing is updated.
        /// </summary>
        public DbCommand GetUpdateCommand(DbConnection aConn, List<SqlWhere> aWhere, params string[] aColumns) { return GetTableUpdateCommand(aConn, mTableName, aWhere, aColumns); }
        /// <summary>
        /// The UUID becomes a single equality condition on the idea table, so one row is updated.
        /// </summary>
        public DbCommand GetUpdateCommand(DbConnection aConn, long aUuid, params string[] aColumns) { return GetTableUpdateCommand(aConn, mTableName, GetUuidWhere(mTableName, aUuid), aColumns); }
        /// <summary>
        /// Copies each idea column's Bak twin back, clears LocalStatus and sets NeedSync to 0 for
        /// rows matching aWhere.
        /// </summary>
        public DbCommand GetRestoreCommand(DbConnection aConn, List<SqlWhere> aWhere) { return GetTableRestoreCommand(aConn, mTableName, typeof(JW_Idea), aWhere); }
        /// <summary>
        /// The column name is written into the SQL text as given, and the scalar result goes
        /// through MyConvert.ToLong. For example, ideas with 3, 9 and 5 in the column give 9.
        /// </summary>
        public long GetMax(DbConnection aConn, string aColumn) { return MyConvert.ToLong(ExecuteScalar(aConn, string.Format("SELECT MAX({0}) FROM {1};", aColumn, mTableName))); }
        #endregion

        #region Where
        public SqlWhere GetWhereEqual(ESqlConnectionSign aConnectionSign, string aColumnName, object aValue) { return GetWhere(mTableName, aColumnName, aConnectionSign, ESqlSearchSign.Equal, aValue); }
        /// <summary>
        /// ToArray copies the list into the condition value, so later edits to aValue don't change
        /// it.
        /// </summary>
        public SqlWhere GetWhereContain(ESqlConnectionSign aConnectionSign, string aColumnName, List<long> aValue) { return GetWhere(mTableName, aColumnName, aConnectionSign, ESqlSearchSign.Contain, aValue.ToArray()); }
        public SqlWhere GetWhereContain(ESqlConnectionSign aConnectionSign, string aColumnName, List<int> aValue) { return GetWhere(mTableName, aColumnName, aConnectionSign, ESqlSearchSign.Contain, aValue.ToArray()); }
        #endregion

        #region Column
        /// <summary>
        /// No names gives null, which the select builder turns into all columns.
        /// </summary>
        public SqlColumn[] GetColumns(params string[] aColumnName) { return aColumnName == null || aColumnName.Length == 0 ? null : aColumnName.Select(c => GetColumn(mTableName, c)).ToArray(); }
        #endregion
    }
}
