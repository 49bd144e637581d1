/*
 * Gives the negative-word table an insert, a select, an equality condition and a column's largest
 * value, each through the by-name builders or ExecuteScalar in DBasic with the JW_NegativeWord
 * table name. The only state is mTableName.
 */
using System.Collections.Generic;
using System.Data.Common;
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
    /// 否定关键词表数据访问 (jw_negativeword: UUID, Word)
    /// </summary>
    public class DNegativeWord : DBasic, INegativeWord, IBasic
    {
        /// <summary>
        /// 表名
        /// </summary>
        private readonly string mTableName = JW_NegativeWord.TableName;

        /// <summary>
        /// Inserts every column of the negative-word entity, with "@"+column placeholders bound
        /// afterwards by SetModelParameter.
        /// </summary>
        public DbCommand GetInsertCommand(DbConnection aConn) { return GetTableInsertCommand(aConn, mTableName, typeof(JW_NegativeWord)); }
        public DbCommand GetSelectCommand(DbConnection aConn, List<SqlWhere> aWhere, List<SqlSort> aSorts, List<SqlGroup> aGroups, params SqlColumn[] aColumns) { return GetTableSelectCommand(aConn, mTableName, aWhere, aSorts, aGroups, aColumns); }
        public SqlWhere GetWhereEqual(ESqlConnectionSign aConnectionSign, string aColumnName, object aValue) { return GetWhere(mTableName, aColumnName, aConnectionSign, ESqlSearchSign.Equal, aValue); }
        /// <summary>
        /// The column name goes into the SQL text as given, and MyConvert.ToLong converts the
        /// scalar result.
        /// </summary>
        public long GetMax(DbConnection aConn, string aColumn) { return MyConvert.ToLong(ExecuteScalar(aConn, string.Format("SELECT MAX({0}) FROM {1};", aColumn, mTableName))); }
    }
}
