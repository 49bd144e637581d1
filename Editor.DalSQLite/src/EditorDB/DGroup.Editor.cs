/*
 * Builds the group table's select, update, insert, restore, condition and column parts by passing
 * the JW_Group table name and entity type to the by-name table builders in DBasic. Every condition
 * and column made here carries that table name, so the clauses they become qualify columns with
 * the group table. The only state is mTableName. The insert command comes back with its "@"+column
 * placeholders unbound, so SetModelParameter must fill them before it runs.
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

namespace Editor.DalSQLite.EditorDB
{
    /// <summary>
    /// The group builders that DGroup.cs and DGroup.ParametersAndValidation.cs lack, on the editor's group columns
    /// (CGroup), in DAccount's pattern.
    /// </summary>
    public partial class DGroup : DBasic, IGroup
    {
        #region 唯一区域
        /// <summary>
        /// 表名
        /// </summary>
        private readonly string mTableName = JW_Group.TableName;
        #endregion

        #region 基础
        /// <summary>
        /// 获取插入命令对象: every column of the entity, bound with SetModelParameter(aComm, aModel).
        /// </summary>
        public DbCommand GetInsertCommand(DbConnection aConn) { return GetTableInsertCommand(aConn, mTableName, typeof(JW_Group)); }
        /// <summary>
        /// With no columns given, the select reads the group table's columns as table.*; with
        /// columns, each is qualified by its own TableName when that is set.
        /// </summary>
        public DbCommand GetSelectCommand(DbConnection aConn, List<SqlWhere> aWhere, List<SqlSort> aSorts, List<SqlGroup> aGroups, params SqlColumn[] aColumns) { return GetTableSelectCommand(aConn, mTableName, aWhere, aSorts, aGroups, aColumns); }
        /// <summary>
        /// Only the named columns are set, each to "@"+column, which the caller binds. With no
        /// columns the command is SELECT 1 and changes nothing.
        /// </summary>
        public DbCommand GetUpdateCommand(DbConnection aConn, List<SqlWhere> aWhere, params string[] aColumns) { return GetTableUpdateCommand(aConn, mTableName, aWhere, aColumns); }
        /// <summary>
        /// Narrows the update to one row: aUuid 42 gives the single condition UUID = 42 on the
        /// group table.
        /// </summary>
        public DbCommand GetUpdateCommand(DbConnection aConn, long aUuid, params string[] aColumns) { return GetTableUpdateCommand(aConn, mTableName, GetUuidWhere(mTableName, aUuid), aColumns); }
        /// <summary>
        /// For rows matching aWhere, each group column that has a Bak twin takes its Bak value
        /// back.
        /// </summary>
        public DbCommand GetRestoreCommand(DbConnection aConn, List<SqlWhere> aWhere) { return GetTableRestoreCommand(aConn, mTableName, typeof(JW_Group), aWhere); }
        #endregion

        #region union
        /// <summary>
        /// Gives exactly the command GetSelectCommand gives; no UNION is built.
        /// </summary>
        public DbCommand GetSelectUnionCommand(DbConnection aConn, List<SqlWhere> aWhere, List<SqlSort> aSorts, List<SqlGroup> aGroups, params SqlColumn[] aColumns) { return GetSelectCommand(aConn, aWhere, aSorts, aGroups, aColumns); }
        #endregion

        #region Where
        public SqlWhere GetWhereEqual(ESqlConnectionSign aConnectionSign, string aColumnName, object aValue) { return GetWhere(mTableName, aColumnName, aConnectionSign, ESqlSearchSign.Equal, aValue); }
        /// <summary>
        /// The list is copied with ToArray, so later changes to aValue don't reach the condition.
        /// </summary>
        public SqlWhere GetWhereContain(ESqlConnectionSign aConnectionSign, string aColumnName, List<long> aValue) { return GetWhere(mTableName, aColumnName, aConnectionSign, ESqlSearchSign.Contain, aValue.ToArray()); }
        public SqlWhere GetWhereContain(ESqlConnectionSign aConnectionSign, string aColumnName, List<int> aValue) { return GetWhere(mTableName, aColumnName, aConnectionSign, ESqlSearchSign.Contain, aValue.ToArray()); }
        #endregion

        #region Column
        /// <summary>
        /// Returns null, not an empty array, when no names are given, and the select builder reads
        /// that as all columns.
        /// </summary>
        public SqlColumn[] GetColumns(params string[] aColumnName) { return aColumnName == null || aColumnName.Length == 0 ? null : aColumnName.Select(c => GetColumn(mTableName, c)).ToArray(); }
        #endregion
    }
}
