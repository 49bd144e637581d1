/*
 * Builds SQLite commands for plan data without running them. One is a select of plan rows that
 * have at least one linked report row whose CreateDate falls in a given range, with the caller's
 * filters, grouping and sorting added. The other is an update that moves Group rows from one FID
 * value to another. Both assemble SQL text in a StringBuilder, collect SQLiteParameter objects in
 * a list, and attach them to a new SQLiteCommand on the caller's connection. The caller executes
 * the returned command.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.Linq;
using System.Text;
using Editor.DalInterface.EditorDB;
using Editor.DalSQLite.Basic;
using Editor.Domain.EditorDB;
using Editor.Domain.EditorDB.TableColumn;
using Editor.Domain.SQL.Enum;
using Editor.Domain.SQL.Model;
using SqlClauses;

namespace Editor.DalSQLite.EditorDB
{
    public partial class DPlan : DBasic, IPlan
    {
        public DPlan()
        {
            // Stores the plan table name in planTableName as soon as the object is created.
            planTableName = JW_Plan.TableName;
        }

        /// <summary>
        /// 获得 查询满足条件的记录 的“SQLite的Command”对象
        /// </summary>
        /// <param name="aConn">指定的“SQLite的Connection”对象</param>
        /// <param name="aStartDate">查询的开始时间</param>
        /// <param name="aEndDate">查询的结束时间</param>
        /// <param name="aWhere">条件 列表</param>
        /// <param name="aSorts">排序列 列表</param>
        /// <param name="aGroups">分组列 列表</param>
        /// <param name="aColumns">指定列</param>
        /// <returns>因为返回类型中的实际类型是“SQLite的Command”，所以最后要记得转回</returns>
        public DbCommand GetSelectFullCommand(DbConnection aConn, DateTime aStartDate, DateTime aEndDate,
                                              List<SqlWhere> aWhere, List<SqlSort> aSorts, List<SqlGroup> aGroups,
                                              params SqlColumn[] aColumns)
        {
            //生成条件语句及参数
            List<SQLiteParameter> tParams = new List<SQLiteParameter>();
            //
            //子查询 Begin-----------------------
            StringBuilder tSubSql_InRpt = new StringBuilder();
            // The subquery only feeds EXISTS, so selecting a constant is enough; only whether any
            // row matches counts.
            tSubSql_InRpt.Append(@"SELECT 1");
            //
            //Jw_Plan
            string tPrefix_Plan = JW_Plan.TableName + @".";
            //
            //Jw_PlanRpt
            string tPrefix_PlanRpt = JW_PlanRpt.TableName + @".";
            //
            tSubSql_InRpt.Append(@" FROM " + JW_PlanRpt.TableName);
            tSubSql_InRpt.Append(@" WHERE ");
            {
                tSubSql_InRpt.Append(@"( ");
                // Ties the subquery to each outer plan row: a report row matches only when its FID
                // equals the plan's ID and both rows have the same LocalSerialNumber.
                tSubSql_InRpt.Append(tPrefix_PlanRpt + "FID" + @" = " + tPrefix_Plan + CPlan.ID);
                tSubSql_InRpt.Append(@" AND ");
                tSubSql_InRpt.Append(tPrefix_PlanRpt + "LocalSerialNumber" + @" = " + tPrefix_Plan +
                                     "LocalSerialNumber");
                tSubSql_InRpt.Append(@" ) ");
            }
            //
            IPlanRpt dPlanRpt = new DPlanRpt();
            List<SqlWhere> tWhere = new List<SqlWhere>();
            // Builds the CreateDate range condition through the report DAL's helper; its
            // parameters are collected into tParams when the where clause is appended below.
            SqlWhere tItem_CreateDate = dPlanRpt.GetWhereBetweenAnd(ESqlConnectionSign.And, @"CreateDate",
                                                                    aStartDate, aEndDate);
            tWhere.Add(tItem_CreateDate);
            //
            List<SqlGroup> tGroups = new List<SqlGroup>();
            SqlGroup tItem = new SqlGroup();
            tItem.ColumnName = "FID";
            tItem.TableName = JW_PlanRpt.TableName;
            // The subquery is grouped by the report table's FID.
            tGroups.Add(tItem);
            //
            SqlClauseHelper.AppendWhereClause(tSubSql_InRpt, tWhere, tParams);
            SqlClauseHelper.AppendGroupByClause(tSubSql_InRpt, tGroups);
            //子查询 End--------------------------
            //
            StringBuilder tSql = new StringBuilder();
            tSql.Append(@"SELECT ");
            // A null or empty column list selects every column of the plan table.
            if (aColumns == null || aColumns.Length == 0)
            {
                tSql.Append(JW_Plan.TableName + @".*, ");
            }
            else
            {
                foreach (SqlColumn tColumn in aColumns)
                {
                    if (string.IsNullOrEmpty(tColumn.TableName))
                    {
                        // Columns without a table name are written unqualified, so they must be
                        // unambiguous across the tables in the query.
                        tSql.Append(tColumn.ColumnName + @", ");
                    }
                    else
                    {
                        tSql.Append(tColumn.TableName + @"." + tColumn.ColumnName + @", ");
                    }
                }
            }

            // Every selected column ends with ", ", so a constant closes the list. For example,
            // columns A and B give "SELECT A, B, 1".
            tSql.Append(@"1");
            tSql.Append(@" FROM " + JW_Plan.TableName);
            tSql.Append(@" WHERE ");
            tSql.Append(@"EXISTS(" + tSubSql_InRpt.ToString() + @")");
            // No space comes before AND here; the closing parenthesis of EXISTS separates the
            // tokens.
            tSql.Append(@"AND " + JW_Plan.TableName + @"." + @"ID = " + JW_Plan.TableName + @"." + @"FID");
            ///
            SqlClauseHelper.AppendWhereClause(tSql, aWhere, tParams);
            ///
            SqlClauseHelper.AppendGroupByClause(tSql, aGroups);
            ///
            SqlClauseHelper.AppendOrderByClause(tSql, aSorts);
            // The statement ends with a semicolon after ORDER BY.
            tSql.Append(@";");
            ///
            DbCommand tRtnResult = new SQLiteCommand();
            tRtnResult.Connection = aConn;
            tRtnResult.CommandText = tSql.ToString();
            // One list holds the parameters of both the subquery and the caller's conditions, so
            // all placeholders are bound on a single command.
            tRtnResult.Parameters.AddRange(tParams.ToArray());
            return tRtnResult;
        }

        /// <summary>
        /// 生成“Group”表的更新子ID的命令
        /// </summary>
        /// <param name="aConn">数据库连接</param>
        /// <param name="aUuid">UUID的值</param>
        /// <param name="aID">指定的新ID值</param>
        /// <returns>因为返回类型中的实际类型是“SQLite的Command”，所以最后要记得转回</returns>
        public DbCommand GetUploadUpdateChildIDCommand(DbConnection aConn, long aUuid, long aID)
        {
            StringBuilder aSQL = new StringBuilder();
            List<SQLiteParameter> tList = new List<SQLiteParameter>();
            //
            aSQL.Append(@"UPDATE " + JW_Group.TableName + @" ");
            aSQL.Append(@"SET ");
            // Group rows whose FID equals aUuid get aID as their new FID.
            aSQL.Append(@" " + "FID" + @" = @idea_id ");
            ///
            aSQL.Append(@" WHERE ");
            aSQL.Append(@" " + "FID" + @" = @uuid ");
            ///
            aSQL.Append(@"AND " + JW_Group.TableName + @"." + "FKind" + @" = ");
            // Only Group rows whose FKind equals the ID of the keyword named by @Task_Keyword are
            // changed.
            aSQL.Append(@"(SELECT " + CKeyword.ID + @" FROM " + JW_Keyword.TableName + @" WHERE " + "Name" +
                        @" = @Task_Keyword)");
            ///
            aSQL.Append(@" AND EXISTS ");
            // A Group row is also changed only when at least one Idea row points to it through GID
            // and has a TaskID.
            aSQL.Append(@"(SELECT 1 ");
            aSQL.Append(@" FROM " + JW_Idea.TableName + @" ");
            aSQL.Append(@" WHERE " + JW_Idea.TableName + @"." + "GID" + @" = " + JW_Group.TableName + @"." +
                        CGroup.ID);
            aSQL.Append(@" AND " + JW_Idea.TableName + @"." + "TaskID" + @" IS NOT NULL)");
            aSQL.Append(@";");
            ///
            //
            SQLiteParameter tItem_Idea_ID = new SQLiteParameter();
            tItem_Idea_ID.ParameterName = @"@idea_id";
            tItem_Idea_ID.Value = aID;
            tList.Add(tItem_Idea_ID);
            ///
            SQLiteParameter tItem_UUID = new SQLiteParameter();
            tItem_UUID.ParameterName = @"@uuid";
            // Both values are bound as parameters rather than concatenated into the SQL text.
            tItem_UUID.Value = aUuid;
            tList.Add(tItem_UUID);
            ///
            DbCommand tRtnResult = new SQLiteCommand();
            // The command is only built here and is not executed; the caller runs it on the given
            // connection.
            tRtnResult.Connection = aConn;
            tRtnResult.CommandText = aSQL.ToString();
            tRtnResult.Parameters.AddRange(tList.ToArray());
            return tRtnResult;
        }
    }
}
