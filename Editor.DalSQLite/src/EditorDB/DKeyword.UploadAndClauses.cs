/*
 * Builds unexecuted SQLite commands and SQL clause objects for the keyword link table. The two
 * GetDefaultTagCommand overloads select keyword link rows whose keyword values match titles in a
 * classification dictionary tied to given main-record indices. GetUploadAddCommand inserts a row
 * carrying a UUID, and GetUploadUpdateCommand updates rows by that UUID. The GetWhere*, GetSort,
 * GetGroup and GetColumns wrappers call the base-class builders with keywordTableName fixed as the
 * table. Each command gets the caller's connection attached and is returned unexecuted, so the
 * caller runs and disposes it.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Data.Common;
using System.Linq;
using System.Text;
using Pro.Common;
using Editor.Domain.SQL;
using Editor.Domain.SQL.Model;
using Editor.Domain.SQL.Enum;
using Editor.DalInterface.EditorDB;
using Editor.DalSQLite.Basic;
using Editor.Domain.EditorDB;
using Editor.DalInterface.Basic;
using SqlClauses;

namespace Editor.DalSQLite.EditorDB
{
    public partial class DKeyword : DBasic, IKeyword
    {
        #region 重写 符合领域模型的 方法

        /// <summary>
        /// Multi-index form of the default-tag query: each index in aIndexs becomes its own
        /// positional parameter inside an IN list; an empty list produces an IN () with no
        /// parameters added.
        /// </summary>
        public DbCommand GetDefaultTagCommand(DbConnection aConn, List<Int64> aIndexs) 
        {
            var xSql = new StringBuilder();
            var xParams = new List<SQLiteParameter>();
            xSql.Append("SELECT ");
            xSql.Append(JW_Keyword.TableName + ".Index_, ");
            // Literal columns, so every returned row reports IsSelfTag 0 and TagSort 2 whatever is
            // stored in the table.
            xSql.Append(0 + " AS IsSelfTag, ");
            xSql.Append(2 + " AS TagSort ");

            xSql.Append(" FROM ");
            xSql.Append(JW_Keyword.TableName);
            xSql.Append(@" WHERE IsSelfTag = 0 ");
            // The chain works inside out: take the first TCBasicClassification row (lowest Index_)
            // with Classification_key 1, find its Level 0 Dic root through Key_Index, then keep
            // Level 1 children of that root that TCBasicAssociate links to the given TCBasicMain
            // indices; their Titles pick Keyword rows by Value, whose Index_ then filters
            // KeywordIndex. GROUP BY Title only deduplicates the titles feeding the IN.
            xSql.Append(@" AND KeywordIndex IN (SELECT Index_ FROM Keyword WHERE Value IN (
                    SELECT Title FROM Dic WHERE Index_ IN (
                    SELECT Index_ FROM Dic WHERE 
                    Level = 1 AND Parent_Index = (
                    SELECT Index_ FROM Dic WHERE Level = 0 AND Key_Index = (
                    SELECT Index_ FROM TCBasicClassification WHERE Classification_key = 1 ORDER BY Index_ LIMIT  0, 1))
                    AND Index_ IN (    
            SELECT Dic_Index FROM TCBasicAssociate WHERE Associate_Index IN (" + String.Join(", ", aIndexs.Select((x, i) => "@AssedIndex" + i)) + @")  AND Associate_Table = 'TCBasicMain' )
                    )
                                GROUP BY Title))");

            xSql.Append(@" ORDER BY TagSort ");
            // Uses the same positional lambda as the SQL text so names line up, e.g. [7, 9] gives
            // @AssedIndex0 = 7 and @AssedIndex1 = 9; changing one naming scheme without the other
            // leaves placeholders unbound.
            xParams.AddRange(aIndexs.Select((x, i) => new SQLiteParameter() { ParameterName = "@AssedIndex" + i, Value = x }));
            DbCommand xComm = new SQLiteCommand();
            xComm.Connection = aConn;
            xComm.CommandText = xSql.ToString();
            xComm.Parameters.AddRange(xParams.ToArray());
            return xComm;
        }

        public DbCommand GetDefaultTagCommand(DbConnection aConn, long aIndex) 
        {
            var xSql = new StringBuilder();
            var xParams = new List<SQLiteParameter>();
            xSql.Append("SELECT ");
            xSql.Append(JW_Keyword.TableName + ".Index_, ");
            xSql.Append(0 + " AS IsSelfTag, ");
            xSql.Append(2 + " AS TagSort ");

            xSql.Append(" FROM ");
            xSql.Append(JW_Keyword.TableName);
            xSql.Append(@" WHERE IsSelfTag = 0 ");
            xSql.Append(@" AND KeywordIndex IN (SELECT Index_ FROM Keyword WHERE Value IN (
                        SELECT Title FROM Dic WHERE Index_ IN (
                        SELECT Index_ FROM Dic WHERE 
                        Level = 1 AND Parent_Index = (
                        SELECT Index_ FROM Dic WHERE Level = 0 AND Key_Index = (
                        SELECT Index_ FROM TCBasicClassification WHERE Classification_key = 1 ORDER BY Index_ LIMIT  0, 1))
                        AND Index_ IN (    
                SELECT Dic_Index FROM TCBasicAssociate WHERE Associate_Index = @AssedIndex AND Associate_Table = 'TCBasicMain' )
                        )
                                    GROUP BY Title))");

            xSql.Append(@" ORDER BY TagSort ");
            xParams.Add(new SQLiteParameter() { ParameterName = "@AssedIndex", Value = aIndex });
            DbCommand xComm = new SQLiteCommand();
            xComm.Connection = aConn;
            xComm.CommandText = xSql.ToString();
            xComm.Parameters.AddRange(xParams.ToArray());
            return xComm;
        }

        /// <summary>
        /// With INSERT OR IGNORE, a row that violates a uniqueness or other constraint is skipped
        /// without an error, so executing the command can affect zero rows; aUuid is what
        /// GetUploadUpdateCommand later matches on.
        /// </summary>
        public DbCommand GetUploadAddCommand(DbConnection aConn, Int64 aUuid, Int64 aID, Int64 aPlanID, Int64 aGroupID)
        {
            var xSql = new StringBuilder();
            var xParams = new List<SQLiteParameter>();

            xSql.Append(@" INSERT OR IGNORE INTO " + JW_Keyword.TableName + "(");
            xSql.Append("IsSelfTag,");
            xSql.Append("ID_,");
            xSql.Append("GroupID,");
            xSql.Append("PlanID,");
            xSql.Append("Index_,");
            xSql.Append("Latest,");
            xSql.Append("UUID");
            xSql.Append(@" ) VALUES ( ");
            xSql.Append("@IsSelfTag,");
            xSql.Append("@ID_,");
            xSql.Append("@GroupID,");
            xSql.Append("@PlanID,");
            xSql.Append("@Index_,");
            xSql.Append("@Latest,");
            // Every column and value is appended with a trailing comma, and the Remove below
            // strips the last one before the closing parenthesis; keep that order when adding
            // fields.
            xSql.Append("@UUID,");
            xSql.Remove(xSql.Length - 1, 1);
            xSql.Append(")");
            xParams.Add(new SQLiteParameter() { ParameterName = "@IsSelfTag", Value = 0L });
            xParams.Add(new SQLiteParameter() { ParameterName = "@ID_", Value = aID });
            xParams.Add(new SQLiteParameter() { ParameterName = "@PlanID", Value = aPlanID });
            xParams.Add(new SQLiteParameter() { ParameterName = "@GroupID", Value = aGroupID });
            // Index_ is always written as 0 here, and IsSelfTag as 0, whatever the caller passes.
            xParams.Add(new SQLiteParameter() { ParameterName = "@Index_", Value = 0 });
            xParams.Add(new SQLiteParameter() { ParameterName = "@Latest", Value = MyTools.CurrentDateTime() });
            xParams.Add(new SQLiteParameter() { ParameterName = "@UUID", Value = aUuid });
            DbCommand xComm = new SQLiteCommand();
            xComm.Connection = aConn;
            xComm.CommandText = xSql.ToString();
            xComm.Parameters.AddRange(xParams.ToArray());
            return xComm;
        }

        /// <summary>
        /// Resets IsSelfTag and ID_ to 0 and refreshes Latest on every row whose UUID equals aUuid;
        /// when no row matches, nothing changes.
        /// </summary>
        public DbCommand GetUploadUpdateCommand(DbConnection aConn, Int64 aUuid) 
        {
            var xSql = new StringBuilder();
            var xParams = new List<SQLiteParameter>();
            xSql.Append(@" UPDATE " + JW_Keyword.TableName + " SET ");
            xSql.Append("IsSelfTag = @IsSelfTag,");
            xSql.Append("ID_ = @ID_,");
            xSql.Append("Latest = @Latest,");
            // Drops the trailing comma of the last SET item before the WHERE is appended.
            xSql.Remove(xSql.Length - 1, 1);
            xSql.Append(@" WHERE UUID = @UUID ");
            xParams.Add(new SQLiteParameter() { ParameterName = "@IsSelfTag", Value = 0 });
            xParams.Add(new SQLiteParameter() { ParameterName = "@ID_", Value = 0 });
            xParams.Add(new SQLiteParameter() { ParameterName = "@Latest", Value = MyTools.CurrentDateTime() });
            xParams.Add(new SQLiteParameter() { ParameterName = "@UUID", Value = aUuid });
            DbCommand xComm = new SQLiteCommand();
            xComm.Connection = aConn;
            xComm.CommandText = xSql.ToString();
            xComm.Parameters.AddRange(xParams.ToArray());
            return xComm;
        }

        /// <summary>
        /// aColumn is formatted straight into the SQL text rather than bound, so it must be a real
        /// column name of the keyword table. On an empty table SQLite's MAX yields NULL, and the
        /// result is whatever MyConvert.ToLong makes of that.
        /// </summary>
        public Int64 GetMax(DbConnection aConn, String aColumn)
        {
            string xSql = String.Format("SELECT MAX({0}) FROM {1}", aColumn, keywordTableName);
            return MyConvert.ToLong(ExecuteScalar(aConn, xSql, new DbParameter[0]));
        }

        #endregion end 方法重写

        #region 获取SqlWhere

        /// <summary>
        /// Each wrapper in this region only chooses the search sign and shapes the value, then
        /// delegates to the base GetWhere with keywordTableName as the table.
        /// </summary>
        public SqlWhere GetWhereEqual(ESqlConnectionSign aConnectionSign, string aColumnName, object aValue)
        {
            return GetWhere(keywordTableName, aColumnName, aConnectionSign, ESqlSearchSign.Equal, aValue);
        }

        public SqlWhere GetWhereNotEqual(ESqlConnectionSign aConnectionSign, string aColumnName, object aValue)
        {
            return GetWhere(keywordTableName, aColumnName, aConnectionSign, ESqlSearchSign.UnEqual, aValue);
        }

        public SqlWhere GetWhereBetweenAnd(ESqlConnectionSign aConnectionSign, string aColumnName, Int64 aLeft, Int64 aRight)
        {
            // Bounds go in as a two-element array, lower bound first; the numeric and string
            // overloads differ only in element type.
            object[] aValue = new object[] { aLeft, aRight };
            return GetWhere(keywordTableName, aColumnName, aConnectionSign, ESqlSearchSign.BetweenAnd, aValue);
        }

        public SqlWhere GetWhereBetweenAnd(ESqlConnectionSign aConnectionSign, string aColumnName, string aLeft, string aRight)
        {
            object[] aValue = new object[] { aLeft, aRight };
            return GetWhere(keywordTableName, aColumnName, aConnectionSign, ESqlSearchSign.BetweenAnd, aValue);
        }

        public SqlWhere GetWhereBetweenAnd(ESqlConnectionSign aConnectionSign, string aColumnName, int aLeft, int aRight)
        {
            object[] aValue = new object[] { aLeft, aRight };
            return GetWhere(keywordTableName, aColumnName, aConnectionSign, ESqlSearchSign.BetweenAnd, aValue);
        }

        public SqlWhere GetWhereBetweenAnd(ESqlConnectionSign aConnectionSign, string aColumnName, double aLeft, double aRight)
        {
            object[] aValue = new object[] { aLeft, aRight };
            return GetWhere(keywordTableName, aColumnName, aConnectionSign, ESqlSearchSign.BetweenAnd, aValue);
        }


        public SqlWhere GetWhereBetweenAnd(ESqlConnectionSign aConnectionSign, string aColumnName, DateTime aLeft, DateTime aRight)
        {
            // The lower bound is rendered with SqlClauseHelper.FormatDate and the upper with
            // FormatTimestamp, so the two DateTime values reach the clause in the forms those two
            // helpers produce.
            object[] aValue = new object[] { SqlClauseHelper.FormatDate(aLeft), SqlClauseHelper.FormatTimestamp(aRight) };
            return GetWhere(keywordTableName, aColumnName, aConnectionSign, ESqlSearchSign.BetweenAnd, aValue);
        }


        public SqlWhere GetWhereContain(ESqlConnectionSign aConnectionSign, string aColumnName, List<Int64> aValue)
        {
            // The list is copied to an array for the base builder; a null list throws
            // NullReferenceException at ToArray.
            return GetWhere(keywordTableName, aColumnName, aConnectionSign, ESqlSearchSign.Contain, aValue.ToArray());
        }

        public SqlWhere GetWhereContain(ESqlConnectionSign aConnectionSign, string aColumnName, List<int> aValue)
        {
            return GetWhere(keywordTableName, aColumnName, aConnectionSign, ESqlSearchSign.Contain, aValue.ToArray());
        }

        public SqlWhere GetWhereContain(ESqlConnectionSign aConnectionSign, string aColumnName, List<string> aValue)
        {
            return GetWhere(keywordTableName, aColumnName, aConnectionSign, ESqlSearchSign.Contain, aValue.ToArray());
        }

        public SqlWhere GetWhereNotContain(ESqlConnectionSign aConnectionSign, string aColumnName, List<int> aValue)
        {
            return GetWhere(keywordTableName, aColumnName, aConnectionSign, ESqlSearchSign.NotContain, aValue.ToArray());
        }

        public SqlWhere GetWhereNotContain(ESqlConnectionSign aConnectionSign, string aColumnName, List<Int64> aValue)
        {
            return GetWhere(keywordTableName, aColumnName, aConnectionSign, ESqlSearchSign.NotContain, aValue.ToArray());
        }

        public SqlWhere GetWhereNotContain(ESqlConnectionSign aConnectionSign, string aColumnName, List<string> aValue)
        {
            return GetWhere(keywordTableName, aColumnName, aConnectionSign, ESqlSearchSign.NotContain, aValue.ToArray());
        }

        public SqlWhere GetWhereNotContain(ESqlConnectionSign aConnectionSign, string aColumnName, string aTag)
        {
            // String form passes no value array and instead hands aTag to the base builder as its
            // text argument, along with false.
            return GetWhere(keywordTableName, aColumnName, aConnectionSign, ESqlSearchSign.NotContain, null, false, aTag);
        }

        public SqlWhere GetWhereCustom(ESqlConnectionSign aConnectionSign, string aTag) 
        {
            // Custom clauses pass an empty column name, so the condition comes from aTag alone.
            return GetWhere(keywordTableName, "", aConnectionSign, ESqlSearchSign.Custom, null, false, aTag);
        }

        public SqlWhere GetWhereLike(ESqlConnectionSign aConnectionSign, string aColumnName, string aValue)
        {
            // Wraps the trimmed text in % for a substring match, e.g. " abc " becomes "%abc%"; an
            // empty or all-blank value gives "%%", which LIKE matches against any non-null string,
            // and a null value throws at Trim.
            string xValue = "%" + aValue.Trim() + "%";
            return GetWhere(keywordTableName, aColumnName, aConnectionSign, ESqlSearchSign.Like, xValue);
        }

        public SqlWhere GetWhereNotExists(ESqlConnectionSign aConnectionSign, string aColumnName, string aTag) 
        {
            // Like the string NotContain form, no value is passed and aTag is handed to the base
            // builder as its text argument.
            return GetWhere(keywordTableName, aColumnName, aConnectionSign, ESqlSearchSign.NotExists, null, false, aTag);
        }

        public SqlWhere GetWhereNotLike(ESqlConnectionSign aConnectionSign, string aColumnName, string aValue)
        {
            string xValue = "%" + aValue.Trim() + "%";
            // Same % wrapping and trimming as GetWhereLike, with the NotLike sign, so the same
            // empty and null cases apply.
            return GetWhere(keywordTableName, aColumnName, aConnectionSign, ESqlSearchSign.NotLike, xValue);
        }

        #endregion

        #region 获取SqlSort

        public SqlSort GetSort(string aColumnName, ESqlOrder aOrder)
        {
            // Fixes the table to keywordTableName so callers give only a column and direction.
            return GetSort(keywordTableName, aColumnName, aOrder);
        }

        #endregion

        #region 获取SqlGroup
        public SqlGroup GetGroup(string aColumnName)
        {
            // Fixes the table to keywordTableName, so only the column name is needed.
            return GetGroup(keywordTableName, aColumnName);
        }
        #endregion

        #region 获取SqlColumn

        public SqlColumn[] GetColumns(params string[] aColumnName)
        {
            // Returns null, not an empty array, when no names are given, so callers must check for
            // null before iterating.
            if (aColumnName == null || aColumnName.Length == 0)
            {
                return null;
            }
            List<SqlColumn> xList = new List<SqlColumn>();
            // One SqlColumn per name, kept in argument order; names are not deduplicated or
            // checked against the table here.
            foreach (string xItem in aColumnName)
            {
                xList.Add(GetColumn(keywordTableName, xItem));
            }
            return xList.ToArray();
        }
        #endregion

    }
}
