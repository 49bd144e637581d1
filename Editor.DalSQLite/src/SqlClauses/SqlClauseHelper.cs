/*
 * Builds the WHERE, ORDER BY and GROUP BY fragments of SQLite statements from the domain's
 * condition, sort and group models. AppendWhereClause passes a list of SqlWhere conditions to
 * GetWhere, which renders each one through GetQueryContent and joins them with their connectors;
 * nested groups call back into GetWhere. Comparison values become SQLiteParameter objects added to
 * a list shared by the whole call, and the parameters already in that list decide the names of new
 * ones. Like, in and not in values are written into the SQL text instead. Identifiers are wrapped
 * in square brackets, and sort and group entries are joined with commas.
 */
using Editor.Domain;
using Editor.Domain.SQL.Model;
using Pro.Common;
using Editor.Domain.SQL.Enum;
using System;
using System.Text;
using System.Data.SQLite;
using System.Collections.Generic;
using System.Linq;

namespace SqlClauses {
    /// <summary>
    /// SQL语句
    /// </summary>
    internal class SqlClauseHelper {
        #region WHERE
        /// <summary>
        /// 拼接Where查询条件
        /// </summary>
        /// <param name="c">拼接字符串</param>
        /// <param name="where">WHERE查询条件</param>
        /// <param name="parameters">SQLiteParameter参数</param>
        public static void AppendWhereClause(StringBuilder c, List<SqlWhere> where, List<SQLiteParameter> parameters) {
            // A null or empty list leaves c untouched.
            if (where == null || where.Count == 0) {
                return;
            }
            // Conditions are built in a separate builder so that " WHERE " is written only when
            // some condition produced text; a list whose only entry is a Between with one bound
            // adds nothing to c.
            StringBuilder whereStr = new StringBuilder();
            GetWhere(whereStr, where, parameters);
            if (whereStr.Length == 0) {
                return;
            }
            c.Append(" WHERE ");
            c.Append(whereStr);
        }

        /// <summary>
        /// 获取查询条件
        /// </summary>
        /// <param name="c">拼接字符串</param>
        /// <param name="where">WHERE查询条件</param>
        /// <param name="parameters">SQLiteParameter参数</param>
        private static void GetWhere(StringBuilder c, List<SqlWhere> where, List<SQLiteParameter> parameters) {
            if (where == null || where.Count == 0) {
                return;
            }
            // start marks where this call's text begins, so the connector test below also works
            // when c already holds text, as it does when a nested group is rendered after " (".
            int start = c.Length;
            for (int i = 0; i < where.Count; i++) {
                // The suffix is "z" plus the position in this list, so nested groups restart at
                // "z0"; GetQueryContent keeps adding it until the parameter name is free.
                StringBuilder condition = new StringBuilder();
                GetQueryContent(condition, where[i], parameters, "z" + i.ToString());
                if (condition.Length == 0) {
                    continue;
                }
                // The connector (for example AND or OR) is written before every condition
                // except the first one that writes text, whose Connection value is never used.
                if (c.Length > start) {
                    // The connector is written as its enum name plus a space; the condition before
                    // it already ends in a space, giving for example "[Age]>@Age AND [Name]=@Name
                    // ".
                    c.Append(where[i].Connection.ToString() + " ");
                }
                c.Append(condition);
            }
        }

        /// <summary>
        /// 查询条件
        /// </summary>
        /// <param name="c">拼接字符串</param>
        /// <param name="o">WHERE条件</param>
        /// <param name="parameters">SQLiteParameter参数</param>
        /// <param name="s">参数后缀</param>
        private static void GetQueryContent(StringBuilder c, SqlWhere o, List<SQLiteParameter> parameters, string s) {
            if (o == null) {
                return;
            }
            string tableName = (string.IsNullOrEmpty(o.TableName) ? string.Empty : QuoteIdentifier(o.TableName) + ".");
            string columnName = QuoteIdentifier(o.ColumnName);
            // The parameter name starts from the raw column name, without brackets or table name.
            string postfix = o.ColumnName;
            // Parameter names collide when two conditions share a column, so a later one gets the
            // condition index appended; for example a second "Age" condition at index 1 binds as
            // "@Agez1". The first occurrence keeps the bare column name. A name is taken when it,
            // or the "1"/"2" pair a Between binds under it, is already in the list.
            while (parameters.Exists(l => l.ParameterName == postfix || l.ParameterName == postfix + "1" || l.ParameterName == postfix + "2")) {
                postfix += s;
            }
            // When the right side is a column, Value is appended as written, for example
            // "[A].[Id]=[B].[AId] ", and no parameter is added; only the six comparison signs
            // write text here. The return keeps the parameter switch below from running.
            if (o.ValueIsColumn) {  //右值也为字段
                switch (o.Search) {
                    case ESqlSearchSign.Equal:  //相等
                        c.Append(tableName + columnName + "=" + o.Value + " ");
                        break;
                    case ESqlSearchSign.UnEqual:    //不相等
                        c.Append(tableName + columnName + "<>" + o.Value + " ");
                        break;
                    case ESqlSearchSign.Greater:    //大于
                        c.Append(tableName + columnName + ">" + o.Value + " ");
                        break;
                    case ESqlSearchSign.Lesser:   //小于
                        c.Append(tableName + columnName + "<" + o.Value + " ");
                        break;
                    case ESqlSearchSign.GreaterEqual:   //大于等于
                        c.Append(tableName + columnName + ">=" + o.Value + " ");
                        break;
                    case ESqlSearchSign.LesserEqual:  //小于等于
                        c.Append(tableName + columnName + "<=" + o.Value + " ");
                        break;
                    default:
                        break;
                }
                return;
            }
            switch (o.Search) {
                case ESqlSearchSign.Equal:  //相等
                    // The text refers to "@" plus the name, while the SQLiteParameter is given the
                    // name without the "@".
                    c.Append(tableName + columnName + "=@" + postfix + " ");
                    parameters.Add(new SQLiteParameter {
                        ParameterName = postfix,
                        Value = o.Value
                    });
                    break;
                case ESqlSearchSign.UnEqual:    //不相等
                    c.Append(tableName + columnName + "<>@" + postfix + " ");
                    parameters.Add(new SQLiteParameter {
                        ParameterName = postfix,
                        Value = o.Value
                    });
                    break;
                case ESqlSearchSign.Like:   //模糊匹配
                    // The Like value is written into the text through SqlStringGetValue rather
                    // than bound, so no parameter is added and a later condition on this column
                    // keeps the bare name.
                    c.Append(tableName + columnName + " like " + Pro.Common.MyTools.SqlStringGetValue(o.Value) + " ");
                    break;
                case ESqlSearchSign.NotLike: //模糊不匹配
                    c.Append(tableName + columnName + " not like " + Pro.Common.MyTools.SqlStringGetValue(o.Value) + " ");
                    break;
                case ESqlSearchSign.Greater:    //大于
                    c.Append(tableName + columnName + ">@" + postfix + " ");
                    parameters.Add(new SQLiteParameter {
                        ParameterName = postfix,
                        Value = o.Value
                    });
                    break;
                case ESqlSearchSign.Lesser:   //小于
                    c.Append(tableName + columnName + "<@" + postfix + " ");
                    parameters.Add(new SQLiteParameter {
                        ParameterName = postfix,
                        Value = o.Value
                    });
                    break;
                case ESqlSearchSign.GreaterEqual:   //大于等于
                    c.Append(tableName + columnName + ">=@" + postfix + " ");
                    parameters.Add(new SQLiteParameter {
                        ParameterName = postfix,
                        Value = o.Value
                    });
                    break;
                case ESqlSearchSign.LesserEqual:  //小于等于
                    c.Append(tableName + columnName + "<=@" + postfix + " ");
                    parameters.Add(new SQLiteParameter {
                        ParameterName = postfix,
                        Value = o.Value
                    });
                    break;
                case ESqlSearchSign.BetweenAnd:    //Between and
                    // Value must be null or an object[]; any other array type, such as int[],
                    // makes this cast throw.
                    object[] bounds = ((object[])o.Value);
                    // Between needs exactly two values; anything else writes nothing for this
                    // condition, and GetWhere then writes no connector for it.
                    if (bounds != null && bounds.Length == 2) {
                        // For column "Age" this writes "[Age] between @Age1 and @Age2 ", with the
                        // lower bound taken from bounds[0].
                        c.Append(tableName + columnName + " between @" + postfix + "1 and @" + postfix + "2 ");
                        parameters.Add(new SQLiteParameter {
                            ParameterName = postfix + "1",
                            Value = bounds[0]
                        });
                        parameters.Add(new SQLiteParameter {
                            ParameterName = postfix + "2",
                            Value = bounds[1]
                        });
                    }
                    break;
                case ESqlSearchSign.IsNull: //列为空
                    c.Append(tableName + columnName + " is null ");
                    break;
                case ESqlSearchSign.NotNull:  //列不为空
                    c.Append(tableName + columnName + " is not null ");
                    break;
                case ESqlSearchSign.Contain: //In
                    // A null value writes nothing, so GetWhere skips this condition and its
                    // connector.
                    if (o.Value == null) {
                        return;
                    }
                    // GetInSqlString writes the closing parenthesis itself.
                    c.Append(tableName + columnName + " in (" + GetInSqlString(o).ToString() + " ");
                    break;
                case ESqlSearchSign.NotContain:  //Not in
                    // With no Tag, Value is enumerated as any IEnumerable, so int[] and List<T>
                    // values both work here. A non-empty Tag is written inside the parentheses as
                    // given, and Value is then ignored.
                    if (String.IsNullOrEmpty(o.Tag)) {
                        object[] notInValues = ((System.Collections.IEnumerable)o.Value)?.Cast<object>().ToArray();
                        if (notInValues == null) {
                            return;
                        }
                        StringBuilder notInValueBuilder = new StringBuilder();
                        for (int i = 0; i < notInValues.Length; i++) {
                            if (i > 0) {
                                notInValueBuilder.Append(", ");
                            }
                            notInValueBuilder.Append(Pro.Common.MyTools.SqlStringGetValue(notInValues[i]));
                        }
                        // The closing parenthesis is added here so the text reads "[Col] not in
                        // (v1, v2) ", the same shape the in branch writes.
                        notInValueBuilder.Append(")");
                        c.Append(tableName + columnName + " not in (" + notInValueBuilder.ToString() + " ");
                    } else {
                        c.Append(tableName + columnName + " not in " + "(" + o.Tag + ") ");
                    }
                    break;
                case ESqlSearchSign.InQuery:    //In - Select
                    // Neither table nor column is written, so the whole expression, column
                    // included, comes from Tag.
                    c.Append(" (" + o.Tag + ") ");
                    break;
                case ESqlSearchSign.InDependent:    //嵌套条件组
                    // An empty group writes nothing, so the enclosing GetWhere writes no connector
                    // for it.
                    if (o.Wheres == null || o.Wheres.Count == 0) {
                        return;
                    }
                    c.Append(" (");
                    // The nested call shares the same parameters list, so the name check above
                    // also sees parameters bound at other nesting levels.
                    GetWhere(c, o.Wheres, parameters);
                    c.Append(") ");
                    break;
                case ESqlSearchSign.NotExists:  //不存在
                    // Tag holds the subquery; the column only names what it is about.
                    c.Append(" not exists (" + o.Tag + ") ");
                    break;
                case ESqlSearchSign.Custom: //自定义
                    // The Tag text is written as given, between single spaces.
                    c.Append(" " + o.Tag + " ");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Get In sqlString
        /// </summary>
        /// <param name="o">o</param>
        /// <returns></returns>
        private static StringBuilder GetInSqlString(SqlWhere o) {
            StringBuilder builder = new StringBuilder();
            // The array type is chosen by its runtime name. int[] and long[] values are written as
            // plain numbers, so int[] {3, 5} gives "3,5)". Any other value is listed only if it is
            // an object[]; a string[] qualifies because arrays of reference types convert to
            // object[].
            switch (o.Value.GetType().Name) {
                case "Int32[]":
                    int[] intValues = (o.Value as int[]);
                    if (intValues != null) {
                        for (int i = 0; i < intValues.Length; i++) {
                            builder.Append(intValues[i] + ",");
                        }
                    }
                    break;
                case "Int64[]":
                    long[] longValues = (o.Value as long[]);
                    if (longValues != null) {
                        for (int i = 0; i < longValues.Length; i++) {
                            builder.Append(longValues[i] + ",");
                        }
                    }
                    break;
                case "String[]":
                default:
                    object[] objValues = (o.Value as object[]);
                    if (objValues != null) {
                        for (int i = 0; i < objValues.Length; i++) {
                            builder.Append(Pro.Common.MyTools.SqlStringGetValue(objValues[i]) + ",");
                        }
                    }
                    break;
            }
            // The trailing comma is trimmed only when something was appended; an empty array gives
            // just ")", so the condition reads "in () ".
            if (builder.ToString().EndsWith(",")) {
                builder.Remove(builder.Length - 1, 1);
            }
            builder.Append(")");
            return builder;
        }
        #endregion

        #region Order
        /// <summary>
        /// Get Order Sql语句
        /// </summary>
        /// <param name="c">SqlOrder</param>
        /// <returns></returns>
        private static string GetOrderSql(SqlSort c) {
            // A null sort or one with no column name renders as an empty string.
            if (c == null || String.IsNullOrEmpty(c.ColumnName)) {
                return string.Empty;
            }
            if (!String.IsNullOrEmpty(c.TableName)) {
                // A table name of "this", in any letter case, means no qualifier, so the column is
                // written alone, like "[Name]" followed by a space and the Order enum's name.
                if (c.TableName.ToLower().Equals("this")) {
                    return QuoteIdentifier(c.ColumnName) + " " + c.Order.ToString();
                } else {
                    return QuoteIdentifier(c.TableName) + "." + QuoteIdentifier(c.ColumnName) + " " + c.Order.ToString();
                }
            } else {
                return QuoteIdentifier(c.ColumnName) + " " + c.Order.ToString();
            }
        }

        /// <summary>
        /// 拼接Order排序
        /// </summary>
        /// <param name="sorts">Sql order list</param>
        /// <returns></returns>
        public static string BuildOrderByClause(List<SqlSort> sorts) {
            if (sorts == null || sorts.Count == 0) {
                return string.Empty;
            }
            StringBuilder c = new StringBuilder();
            // Two sorts give " ORDER BY [A] x,[T].[B] y ", where x and y are the Order names; the
            // leading and trailing spaces let the clause go straight after other text.
            c.Append(" ORDER BY ");
            foreach (SqlSort item in sorts) {
                c.Append(GetOrderSql(item) + ",");
            }
            // Removes the comma written after the last entry.
            if (c.ToString().EndsWith(",")) {
                c.Remove(c.Length - 1, 1);
            }
            c.Append(" ");
            return c.ToString();
        }

        /// <summary>
        /// 拼接Order排序
        /// </summary>
        /// <param name="c">拼接字符串</param>
        /// <param name="sorts">Sql order list</param>
        /// <returns></returns>
        public static void AppendOrderByClause(StringBuilder c, List<SqlSort> sorts) {
            if (sorts == null || sorts.Count == 0) {
                return;
            }
            // This builds the same text as BuildOrderByClause but appends it to c, and it appends
            // nothing for a null or empty list.
            StringBuilder builder = new StringBuilder();
            builder.Append(" ORDER BY ");
            foreach (SqlSort item in sorts) {
                builder.Append(GetOrderSql(item) + ",");
            }
            if (builder.ToString().EndsWith(",")) {
                builder.Remove(builder.Length - 1, 1);
            }
            builder.Append(" ");
            c.Append(builder);
        }
        #endregion

        #region Group
        /// <summary>
        /// Get Group Sql语句
        /// </summary>
        /// <param name="c">SqlGroup</param>
        /// <returns></returns>
        private static string GetGroupSql(SqlGroup c) {
            if (c == null || String.IsNullOrEmpty(c.ColumnName)) {
                return string.Empty;
            }
            if (!String.IsNullOrEmpty(c.TableName)) {
                // The "this" table name drops the qualifier here as it does for sorting.
                if (c.TableName.ToLower().Equals("this")) {
                    return QuoteIdentifier(c.ColumnName);
                } else {
                    return QuoteIdentifier(c.TableName) + "." + QuoteIdentifier(c.ColumnName);
                }
            } else {
                return QuoteIdentifier(c.ColumnName);
            }
        }

        /// <summary>
        /// 拼接Group分组
        /// </summary>
        /// <param name="groups">Sql group list</param>
        /// <returns></returns>
        public static string BuildGroupByClause(List<SqlGroup> groups) {
            if (groups == null || groups.Count == 0) {
                return string.Empty;
            }
            StringBuilder c = new StringBuilder();
            // Two groups give " GROUP BY [A],[T].[B] ".
            c.Append(" GROUP BY ");
            foreach (SqlGroup item in groups) {
                c.Append(GetGroupSql(item) + ",");
            }
            if (c.ToString().EndsWith(",")) {
                c.Remove(c.Length - 1, 1);
            }
            c.Append(" ");
            return c.ToString();
        }

        /// <summary>
        /// 拼接Group分组
        /// </summary>
        /// <param name="c">拼接字符串</param>
        /// <param name="groups">Sql group list</param>
        /// <returns></returns>
        public static void AppendGroupByClause(StringBuilder c, List<SqlGroup> groups) {
            if (groups == null || groups.Count == 0) {
                return;
            }
            // This builds the same text as BuildGroupByClause but appends it to c, and it appends
            // nothing for a null or empty list.
            StringBuilder builder = new StringBuilder();
            builder.Append(" GROUP BY ");
            foreach (SqlGroup item in groups) {
                builder.Append(GetGroupSql(item) + ",");
            }
            if (builder.ToString().EndsWith(",")) {
                builder.Remove(builder.Length - 1, 1);
            }
            builder.Append(" ");
            c.Append(builder);
        }
        #endregion

        #region 通用
        public static string QuoteIdentifier(string c) {
            // The name is wrapped as given, so "Order" becomes "[Order]". SQLite reads bracketed
            // names as identifiers, which lets reserved words serve as column or table names.
            return string.Format("[{0}]", c);
        }

        /// <summary>
        /// Date only, for example 2024-01-02, so that as a lower bound it sorts before every
        /// timestamp of that day as SQLite stores them (2024-01-02 03:04:05).
        /// </summary>
        public static string FormatDate(DateTime c) {
            return c.ToString("yyyy-MM-dd");
        }

        public static string FormatTimestamp(DateTime c) {
            // HH gives hours on a 24-hour clock, so "2024-01-02 15:04:05" sorts after "2024-01-02
            // 03:04:05" when compared as text.
            return c.ToString("yyyy-MM-dd HH:mm:ss");
        }
        #endregion
    }
}
