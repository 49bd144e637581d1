/*
 * Builds SQLite commands that select, update and restore rows of the keyword table, each by
 * writing SQL text into a StringBuilder and gathering named parameters in a list. Filters,
 * grouping and sorting from the caller's clause lists are rendered by SqlClauseHelper, which also
 * adds the parameters its WHERE text needs. The Uuid overloads write a fixed WHERE on the Uuid
 * column instead. Every method only builds the command on the given connection and returns it, so
 * the caller executes and disposes it.
 */
using System.Collections.Generic;
using System.Text;
using System.Data.Common;
using System.Runtime.CompilerServices;
using System.Data.SQLite;
using Editor.DalInterface.EditorDB;
using Editor.Domain.EditorDB;
using Editor.Domain.SQL.Model;
using Pro.Common;
using SqlClauses;

namespace Editor.DalSQLite.EditorDB
{
    /// <summary>
    /// 数据库访问类:JW_Keyword
    /// </summary>
    public partial class DKeyword : Basic.DBasic, IKeyword
    {
        #region 基础

        /// <summary>
        /// 获取查询命令
        /// </summary>
        /// <param name="aConn"></param>
        /// <param name="aWhere">条件</param>
        /// <param name="aSorts">排序</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DbCommand GetSelectCommand(DbConnection aConn,
            List<SqlWhere> aWhere,
            List<SqlSort> aSorts,
            List<SqlGroup> aGroups,
            params SqlColumn[] aColumns)
        {
            StringBuilder aCommandSql = new StringBuilder();
            List<SQLiteParameter> aParameter = new List<SQLiteParameter>();
            aCommandSql.Append("SELECT ");

            // A null or empty column list selects every column of the table; otherwise each column
            // is written as its bare name, or as table.column when it has a table name.
            if (aColumns == null || aColumns.Length == 0)
            {
                aCommandSql.Append(JW_Keyword.TableName + ".* ");
            }
            else
            {
                foreach (SqlColumn aColumn in aColumns)
                {
                    if (string.IsNullOrEmpty(aColumn.TableName))
                    {
                        aCommandSql.AppendFormat("{0},", aColumn.ColumnName);
                    }
                    else
                    {
                        aCommandSql.AppendFormat("{0}.{1},", aColumn.TableName, aColumn.ColumnName);
                    }
                }
                // Each column is written with a trailing comma, so the last one is cut off:
                // columns A and B give "A,B," and then "A,B".
                aCommandSql.Remove(aCommandSql.Length - 1, 1);
            }
            // The helpers are called in this order because SQL needs WHERE before GROUP BY and
            // GROUP BY before ORDER BY.
            aCommandSql.Append(" FROM " + JW_Keyword.TableName);
            //设置条件
            SqlClauseHelper.AppendWhereClause(aCommandSql, aWhere, aParameter);

            //追加排序、分组
            SqlClauseHelper.AppendGroupByClause(aCommandSql, aGroups);
            SqlClauseHelper.AppendOrderByClause(aCommandSql, aSorts);
            aCommandSql.Append(";");

            DbCommand aCommand = new SQLiteCommand();
            aCommand.Connection = aConn;
            aCommand.CommandText = aCommandSql.ToString();
            // Only the parameters collected by the WHERE helper are attached; column names and
            // sort keys are written into the text as they are.
            aCommand.Parameters.AddRange(aParameter.ToArray());
            return aCommand;
        }


        /// <summary>
        /// 获取修改命令
        /// </summary>
        /// <param name="aConn"></param>
        /// <param name="aWhere">条件</param>
        /// <param name="aColumns">修改项</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DbCommand GetUpdateCommand(DbConnection aConn, List<SqlWhere> aWhere, params string[] aColumns)
        {
            // With no columns there is nothing to SET, so a command that only runs "SELECT 1" is
            // returned instead of an UPDATE with no assignments. The cast throws
            // InvalidCastException if aConn is not a SQLiteConnection.
            if (aColumns == null || aColumns.Length == 0) return new SQLiteCommand() { Connection = (SQLiteConnection)aConn, CommandText = "SELECT 1" };
            StringBuilder aCommandSql = new StringBuilder();
            List<SQLiteParameter> aParameter = new List<SQLiteParameter>();
            aCommandSql.Append("UPDATE " + JW_Keyword.TableName + " SET ");
            foreach (string aColumn in aColumns)
            {
                // Each column is bound to a parameter of the same name, so columns Name and Sort
                // give "Name=@Name,Sort=@Sort". No values are added here, and the caller must add
                // one parameter per column to the returned command before running it.
                aCommandSql.AppendFormat("{0}=@{0},", aColumn);
            }
            aCommandSql.Remove(aCommandSql.Length - 1, 1);
            //添加Where条件
            SqlClauseHelper.AppendWhereClause(aCommandSql, aWhere, aParameter);
            aCommandSql.Append(";");
            DbCommand aCommand = new SQLiteCommand();
            aCommand.Connection = aConn;
            aCommand.CommandText = aCommandSql.ToString();
            aCommand.Parameters.AddRange(aParameter.ToArray());
            return aCommand;
        }

        /// <summary>
        /// 获取修改命令
        /// </summary>
        /// <param name="aConn"></param>
        /// <param name="aUuid">唯一编号</param>
        /// <param name="aColumns">修改项</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DbCommand GetUpdateCommand(DbConnection aConn, long aUuid, params string[] aColumns)
        {
            // Same no-op guard as the WHERE-list overload, with the same cast on aConn.
            if (aColumns == null || aColumns.Length == 0) return new SQLiteCommand() { Connection = (SQLiteConnection)aConn, CommandText = "SELECT 1" };
            StringBuilder aCommandSql = new StringBuilder();
            List<SQLiteParameter> aParameter = new List<SQLiteParameter>();
            aCommandSql.Append("UPDATE " + JW_Keyword.TableName + " SET ");
            foreach (string aColumn in aColumns)
            {
                aCommandSql.AppendFormat("{0}=@{0},", aColumn);
            }
            aCommandSql.Remove(aCommandSql.Length - 1, 1);
            //添加Where条件
            aCommandSql.Append(" WHERE Uuid=@__Uuid");
            aCommandSql.Append(";");
            // The column parameters are still left to the caller; only the key value is bound
            // here.
            aParameter.Add(new SQLiteParameter() { ParameterName = "__Uuid", Value = aUuid });
            DbCommand aCommand = new SQLiteCommand();
            aCommand.Connection = aConn;
            aCommand.CommandText = aCommandSql.ToString();
            aCommand.Parameters.AddRange(aParameter.ToArray());
            return aCommand;
        }

        /// <summary>
        /// 获取恢复命令
        /// </summary>
        /// <param name="aConn"></param>
        /// <param name="aWhere">条件</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DbCommand GetRestoreCommand(DbConnection aConn, List<SqlWhere> aWhere)
        {
            StringBuilder aCommandSql = new StringBuilder();
            List<SQLiteParameter> aParameter = new List<SQLiteParameter>();
            // Restoring clears the delete flag and the deleting user's id and name, while
            // DelUser_Date is set to the current time as a parameter rather than cleared.
            aCommandSql.Append("UPDATE " + JW_Keyword.TableName + " SET ");
            aCommandSql.Append("IsDel=0,");
            aCommandSql.Append("DelUser_Uuid=0,");
            aCommandSql.Append("DelUser_Name='',");
            aCommandSql.Append("DelUser_Date=@__DelUser_Date");
            //添加Where条件
            SqlClauseHelper.AppendWhereClause(aCommandSql, aWhere, aParameter);
            aCommandSql.Append(";");
            // The date parameter is added after the WHERE parameters, which is fine because
            // parameters are matched by name, not by position.
            aParameter.Add(new SQLiteParameter() { ParameterName = "__DelUser_Date", Value = MyTools.CurrentDateTime() });
            DbCommand aCommand = new SQLiteCommand();
            aCommand.Connection = aConn;
            aCommand.CommandText = aCommandSql.ToString();
            aCommand.Parameters.AddRange(aParameter.ToArray());
            return aCommand;
        }

        /// <summary>
        /// 获取恢复命令
        /// </summary>
        /// <param name="aConn"></param>
        /// <param name="aUuid">唯一编号</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DbCommand GetRestoreCommand(DbConnection aConn, long aUuid)
        {
            StringBuilder aCommandSql = new StringBuilder();
            List<SQLiteParameter> aParameter = new List<SQLiteParameter>();
            aCommandSql.Append("UPDATE " + JW_Keyword.TableName + " SET ");
            aCommandSql.Append("IsDel=0,");
            aCommandSql.Append("DelUser_Uuid=0,");
            aCommandSql.Append("DelUser_Name='',");
            // The SET list is the same as in the WHERE-list overload, but only the single row
            // whose Uuid matches is changed.
            aCommandSql.Append("DelUser_Date=@__DelUser_Date");
            //添加Where条件
            aCommandSql.Append(" WHERE Uuid=@__Uuid");
            aCommandSql.Append(";");
            aParameter.Add(new SQLiteParameter() { ParameterName = "__DelUser_Date", Value = MyTools.CurrentDateTime() });
            // Both the date and the key are bound here, so the command can run without further
            // parameters from the caller.
            aParameter.Add(new SQLiteParameter() { ParameterName = "__Uuid", Value = aUuid });
            DbCommand aCommand = new SQLiteCommand();
            aCommand.Connection = aConn;
            aCommand.CommandText = aCommandSql.ToString();
            aCommand.Parameters.AddRange(aParameter.ToArray());
            return aCommand;
        }

        #endregion
    }
}
