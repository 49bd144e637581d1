using System;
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
using SqlClauses;

namespace Editor.DalSQLite.EditorDB
{
    /// <summary>
    /// The group builders that DGroup.cs and DGroup.2.cs lack, on the editor's group columns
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
        public DbCommand GetDeleteCommand(DbConnection aConn, List<SqlWhere> aWhere) { return GetTableDeleteCommand(aConn, mTableName, aWhere); }
        public DbCommand GetDeleteCommand(DbConnection aConn, long aUuid) { return GetTableDeleteCommand(aConn, mTableName, GetUuidWhere(mTableName, aUuid)); }
        /// <summary>
        /// 获取插入命令对象: every column of the entity, bound with SetModelParameter(aComm, aModel).
        /// </summary>
        public DbCommand GetInsertCommand(DbConnection aConn) { return GetTableInsertCommand(aConn, mTableName, typeof(JW_Group)); }
        public DbCommand GetSelectCommand(DbConnection aConn, List<SqlWhere> aWhere, List<SqlSort> aSorts, List<SqlGroup> aGroups, params SqlColumn[] aColumns) { return GetTableSelectCommand(aConn, mTableName, aWhere, aSorts, aGroups, aColumns); }
        public DbCommand GetUpdateCommand(DbConnection aConn, List<SqlWhere> aWhere, params string[] aColumns) { return GetTableUpdateCommand(aConn, mTableName, aWhere, aColumns); }
        public DbCommand GetUpdateCommand(DbConnection aConn, long aUuid, params string[] aColumns) { return GetTableUpdateCommand(aConn, mTableName, GetUuidWhere(mTableName, aUuid), aColumns); }
        public DbCommand GetRestoreCommand(DbConnection aConn, List<SqlWhere> aWhere) { return GetTableRestoreCommand(aConn, mTableName, typeof(JW_Group), aWhere); }
        public DbCommand GetRestoreCommand(DbConnection aConn, long aUuid) { return GetTableRestoreCommand(aConn, mTableName, typeof(JW_Group), GetUuidWhere(mTableName, aUuid)); }
        public long GetMax(DbConnection aConn, string aColumn) { return MyConvert.ToLong(ExecuteScalar(aConn, string.Format("SELECT MAX({0}) FROM {1};", aColumn, mTableName))); }
        #endregion

        #region union
        public DbCommand GetSelectUnionCommand(DbConnection aConn, List<SqlWhere> aWhere, List<SqlSort> aSorts, List<SqlGroup> aGroups, params SqlColumn[] aColumns) { return GetSelectCommand(aConn, aWhere, aSorts, aGroups, aColumns); }
        #endregion

        #region Where
        public SqlWhere GetWhereEqual(ESqlConnectionSign aConnectionSign, string aColumnName, object aValue) { return GetWhere(mTableName, aColumnName, aConnectionSign, ESqlSearchSign.Equal, aValue); }
        public SqlWhere GetWhereNotEqual(ESqlConnectionSign aConnectionSign, string aColumnName, object aValue) { return GetWhere(mTableName, aColumnName, aConnectionSign, ESqlSearchSign.UnEqual, aValue); }
        public SqlWhere GetWhereBetweenAnd(ESqlConnectionSign aConnectionSign, string aColumnName, long aLeft, long aRight) { return GetWhere(mTableName, aColumnName, aConnectionSign, ESqlSearchSign.BetweenAnd, new object[] { aLeft, aRight }); }
        public SqlWhere GetWhereBetweenAnd(ESqlConnectionSign aConnectionSign, string aColumnName, string aLeft, string aRight) { return GetWhere(mTableName, aColumnName, aConnectionSign, ESqlSearchSign.BetweenAnd, new object[] { aLeft, aRight }); }
        public SqlWhere GetWhereBetweenAnd(ESqlConnectionSign aConnectionSign, string aColumnName, int aLeft, int aRight) { return GetWhere(mTableName, aColumnName, aConnectionSign, ESqlSearchSign.BetweenAnd, new object[] { aLeft, aRight }); }
        public SqlWhere GetWhereBetweenAnd(ESqlConnectionSign aConnectionSign, string aColumnName, double aLeft, double aRight) { return GetWhere(mTableName, aColumnName, aConnectionSign, ESqlSearchSign.BetweenAnd, new object[] { aLeft, aRight }); }
        public SqlWhere GetWhereBetweenAnd(ESqlConnectionSign aConnectionSign, string aColumnName, DateTime aLeft, DateTime aRight) { return GetWhere(mTableName, aColumnName, aConnectionSign, ESqlSearchSign.BetweenAnd, new object[] { SqlClauseHelper.FormatDate(aLeft), SqlClauseHelper.FormatTimestamp(aRight) }); }
        public SqlWhere GetWhereContain(ESqlConnectionSign aConnectionSign, string aColumnName, List<long> aValue) { return GetWhere(mTableName, aColumnName, aConnectionSign, ESqlSearchSign.Contain, aValue.ToArray()); }
        public SqlWhere GetWhereContain(ESqlConnectionSign aConnectionSign, string aColumnName, List<int> aValue) { return GetWhere(mTableName, aColumnName, aConnectionSign, ESqlSearchSign.Contain, aValue.ToArray()); }
        public SqlWhere GetWhereContain(ESqlConnectionSign aConnectionSign, string aColumnName, List<string> aValue) { return GetWhere(mTableName, aColumnName, aConnectionSign, ESqlSearchSign.Contain, aValue.ToArray()); }
        public SqlWhere GetWhereNotContain(ESqlConnectionSign aConnectionSign, string aColumnName, List<int> aValue) { return GetWhere(mTableName, aColumnName, aConnectionSign, ESqlSearchSign.NotContain, aValue.ToArray()); }
        public SqlWhere GetWhereNotContain(ESqlConnectionSign aConnectionSign, string aColumnName, List<long> aValue) { return GetWhere(mTableName, aColumnName, aConnectionSign, ESqlSearchSign.NotContain, aValue.ToArray()); }
        public SqlWhere GetWhereNotContain(ESqlConnectionSign aConnectionSign, string aColumnName, List<string> aValue) { return GetWhere(mTableName, aColumnName, aConnectionSign, ESqlSearchSign.NotContain, aValue.ToArray()); }
        public SqlWhere GetWhereNotContain(ESqlConnectionSign aConnectionSign, string aColumnName, string aTag) { return GetWhere(mTableName, aColumnName, aConnectionSign, ESqlSearchSign.NotContain, null, false, aTag); }
        public SqlWhere GetWhereCustom(ESqlConnectionSign aConnectionSign, string aTag) { return GetWhere(mTableName, "", aConnectionSign, ESqlSearchSign.Custom, null, false, aTag); }
        public SqlWhere GetWhereLike(ESqlConnectionSign aConnectionSign, string aColumnName, string aValue) { return GetWhere(mTableName, aColumnName, aConnectionSign, ESqlSearchSign.Like, "%" + aValue.Trim() + "%"); }
        public SqlWhere GetWhereNotExists(ESqlConnectionSign aConnectionSign, string aColumnName, string aTag) { return GetWhere(mTableName, aColumnName, aConnectionSign, ESqlSearchSign.NotExists, null, false, aTag); }
        public SqlWhere GetWhereNotLike(ESqlConnectionSign aConnectionSign, string aColumnName, string aValue) { return GetWhere(mTableName, aColumnName, aConnectionSign, ESqlSearchSign.NotLike, "%" + aValue.Trim() + "%"); }
        #endregion

        #region Sort/Group/Column
        public SqlSort GetSort(string aColumnName, ESqlOrder aOrder) { return GetSort(mTableName, aColumnName, aOrder); }
        public SqlGroup GetGroup(string aColumnName) { return GetGroup(mTableName, aColumnName); }
        public SqlColumn[] GetColumns(params string[] aColumnName) { return aColumnName == null || aColumnName.Length == 0 ? null : aColumnName.Select(c => GetColumn(mTableName, c)).ToArray(); }
        #endregion
    }
}
