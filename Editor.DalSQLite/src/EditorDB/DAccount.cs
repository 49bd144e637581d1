/*
 * Builds SQLite commands for one account table: delete, insert, insert-or-replace, select, update,
 * restore, copy, tag and upload-state statements, plus factories for the where, sort, group and
 * column objects those builders take. Most methods assemble SQL text in a StringBuilder, collect
 * SQLiteParameter objects for the values they know, and return an unexecuted command on the
 * caller's connection. Insert, replace, copy and column-list update statements leave most
 * placeholders unbound, so the caller fills them through a SetParameter overload before executing.
 * Nine live columns each have a Bak twin: the upload statements copy live values into the twins
 * and the restore statements copy them back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.Data.Common;
using System.Data.SQLite;
using Pro.Common;

using Editor.Domain.SQL.Model;
using Editor.Domain.SQL.Enum;
using SqlClauses;

namespace Editor.DalSQLite.EditorDB
{
    /// <summary>
    /// Every statement names its table through mTableName, so all builders here target the same
    /// table. The where, sort, group and column factories pass that name on to base-class helpers,
    /// so the objects they return refer to this table too. Apart from GetMax, which runs its query
    /// at once, the methods only build and return objects for the caller to execute.
    /// </summary>
    public class DAccount : Editor.DalSQLite.Basic.DBasic, Editor.DalInterface.EditorDB.IAccount, Editor.DalInterface.Basic.IBasic
    {
        #region 唯一区域
        /// <summary>
        /// 表名
        /// </summary>
        private readonly string mTableName = Editor.Domain.EditorDB.TableName.EditorDBTable.JW_Account;
        #endregion

        /// <summary>
        /// 获取删除命令对象
        /// </summary>
        /// <param name="aConn">连接对象</param>
        /// <param name="aWhere"></param>
        /// <returns></returns>
        public DbCommand GetDeleteCommand(DbConnection aConn, List<SqlWhere> aWhere)
        {
            // SQL
            StringBuilder lSB = new StringBuilder();
            // The trailing space keeps the table name apart from whatever AppendWhereClause writes
            // next. Any parameters the where conditions produce are collected into mParamList and
            // attached to the command below.
            lSB.Append("DELETE FROM " + mTableName + " ");

            // 参数
            List<SQLiteParameter> mParamList = new List<SQLiteParameter>();

            // 查询条件
            SqlClauseHelper.AppendWhereClause(lSB, aWhere, mParamList);

            lSB.Append(";");

            // 创建命令
            DbCommand mCmd = new SQLiteCommand();
            // The command is created as an SQLiteCommand behind the DbCommand type, which is why
            // every list here holds SQLiteParameter objects. It gets the connection, then the
            // finished text, then the parameters.
            mCmd.Connection = aConn;
            mCmd.CommandText = lSB.ToString();
            mCmd.Parameters.AddRange(mParamList.ToArray());

            return mCmd;
        }


        /// <summary>
        /// 获取删除命令对象
        /// </summary>
        /// <param name="aConn">连接对象</param>
        /// <param name="aUuid">统一唯一标识</param>
        /// <returns></returns>
        public DbCommand GetDeleteCommand(DbConnection aConn, long aUuid)
        {
            // SQL
            StringBuilder lSB = new StringBuilder();
            // Deletes only the rows whose UUID equals aUuid. The number goes in as the @UUID
            // parameter, so no quoting or formatting of it is involved. If no row has that UUID,
            // the statement affects zero rows.
            lSB.Append("DELETE FROM " + mTableName + " ");

            // 参数
            List<SQLiteParameter> mParamList = new List<SQLiteParameter>();

            // 查询条件
            lSB.Append("WHERE ");
            lSB.Append("(UUID = @UUID)");
            mParamList.Add(new SQLiteParameter { ParameterName = "@UUID", Value = aUuid });

            // 创建命令
            DbCommand mCmd = new SQLiteCommand();
            mCmd.Connection = aConn;
            mCmd.CommandText = lSB.ToString();
            mCmd.Parameters.AddRange(mParamList.ToArray());

            return mCmd;
        }

        /// <summary>
        /// 获取异常插入对象
        /// </summary>
        /// <param name="aConn">连接对象</param>
        /// <returns></returns>
        public DbCommand GetInsertCommand(DbConnection aConn)
        {
            // SQL
            StringBuilder lSB = new StringBuilder();
            // Builds an INSERT whose 36 columns and 36 placeholders appear in the same order, each
            // placeholder named '@' plus its column. No parameters are attached here. The caller
            // binds them before executing, and the two-argument SetParameter(aComm, aData) covers
            // every one by name.
            lSB.Append("INSERT INTO " + mTableName + " ");
            lSB.Append("(");
            lSB.Append("   UUID ");
            lSB.Append(" , ID ");
            lSB.Append(" , LocalStatus ");
            lSB.Append(" , OnlineStatus ");
            lSB.Append(" , ChildStatus ");
            lSB.Append(" , Tag ");
            lSB.Append(" , TagBak ");
            lSB.Append(" , Budget ");
            lSB.Append(" , BudgetBak ");
            lSB.Append(" , BudgetType ");
            lSB.Append(" , BudgetTypeBak ");
            lSB.Append(" , ExcludeIps ");
            lSB.Append(" , ExcludeIpsBak ");
            lSB.Append(" , Regions ");
            lSB.Append(" , RegionsBak ");
            lSB.Append(" , IsDynamicTitle ");
            lSB.Append(" , IsDynamicTitleBak ");
            lSB.Append(" , IsDynamicCreative ");
            lSB.Append(" , IsDynamicCreativeBak ");
            lSB.Append(" , IsDynamicTagSublink ");
            lSB.Append(" , IsDynamicTagSublinkBak ");
            lSB.Append(" , IsDynamicHotRedirect ");
            lSB.Append(" , IsDynamicHotRedirectBak ");
            lSB.Append(" , Balance ");
            lSB.Append(" , PCBalance ");
            lSB.Append(" , MobileBalance ");
            lSB.Append(" , Name ");
            lSB.Append(" , TotalCost ");
            lSB.Append(" , TotalPayment ");
            lSB.Append(" , OpenDomain ");
            lSB.Append(" , Domain ");
            lSB.Append(" , BudgetOfflineTime ");
            lSB.Append(" , WeeklyBudget ");
            lSB.Append(" , UserStat ");
            lSB.Append(" , LastUpdateTime ");
            lSB.Append(" , UserLevel ");
            lSB.Append(")");
            lSB.Append(" VALUES ");
            lSB.Append("(");
            // A column added to the list above needs a placeholder here in the same position and a
            // matching line in SetParameter(aComm, aData); otherwise the columns and values no
            // longer line up.
            lSB.Append("   @UUID ");
            lSB.Append(" , @ID ");
            lSB.Append(" , @LocalStatus ");
            lSB.Append(" , @OnlineStatus ");
            lSB.Append(" , @ChildStatus ");
            lSB.Append(" , @Tag ");
            lSB.Append(" , @TagBak ");
            lSB.Append(" , @Budget ");
            lSB.Append(" , @BudgetBak ");
            lSB.Append(" , @BudgetType ");
            lSB.Append(" , @BudgetTypeBak ");
            lSB.Append(" , @ExcludeIps ");
            lSB.Append(" , @ExcludeIpsBak ");
            lSB.Append(" , @Regions ");
            lSB.Append(" , @RegionsBak ");
            lSB.Append(" , @IsDynamicTitle ");
            lSB.Append(" , @IsDynamicTitleBak ");
            lSB.Append(" , @IsDynamicCreative ");
            lSB.Append(" , @IsDynamicCreativeBak ");
            lSB.Append(" , @IsDynamicTagSublink ");
            lSB.Append(" , @IsDynamicTagSublinkBak ");
            lSB.Append(" , @IsDynamicHotRedirect ");
            lSB.Append(" , @IsDynamicHotRedirectBak ");
            lSB.Append(" , @Balance ");
            lSB.Append(" , @PCBalance ");
            lSB.Append(" , @MobileBalance ");
            lSB.Append(" , @Name ");
            lSB.Append(" , @TotalCost ");
            lSB.Append(" , @TotalPayment ");
            lSB.Append(" , @OpenDomain ");
            lSB.Append(" , @Domain ");
            lSB.Append(" , @BudgetOfflineTime ");
            lSB.Append(" , @WeeklyBudget ");
            lSB.Append(" , @UserStat ");
            lSB.Append(" , @LastUpdateTime ");
            lSB.Append(" , @UserLevel ");
            lSB.Append(")");

            // 创建命令
            DbCommand mCmd = new SQLiteCommand();
            mCmd.Connection = aConn;
            mCmd.CommandText = lSB.ToString();

            return mCmd;
        }

        /// <summary>
        /// 获取异常插入对象
        /// </summary>
        /// <param name="aConn">连接对象</param>
        /// <returns></returns>
        public DbCommand GetReplaceCommand(DbConnection aConn)
        {
            // SQL
            StringBuilder lSB = new StringBuilder();
            // Uses the same columns and placeholders as GetInsertCommand. SQLite's INSERT OR
            // REPLACE first deletes any existing row that would break a UNIQUE or PRIMARY KEY
            // constraint and then inserts, where a plain INSERT would fail with a constraint
            // error. Which columns carry such constraints is set by the table schema, not here.
            // Parameters are again left for SetParameter(aComm, aData).
            lSB.Append("INSERT OR REPLACE INTO " + mTableName + " ");
            lSB.Append("(");
            lSB.Append("   UUID ");
            lSB.Append(" , ID ");
            lSB.Append(" , LocalStatus ");
            lSB.Append(" , OnlineStatus ");
            lSB.Append(" , ChildStatus ");
            lSB.Append(" , Tag ");
            lSB.Append(" , TagBak ");
            lSB.Append(" , Budget ");
            lSB.Append(" , BudgetBak ");
            lSB.Append(" , BudgetType ");
            lSB.Append(" , BudgetTypeBak ");
            lSB.Append(" , ExcludeIps ");
            lSB.Append(" , ExcludeIpsBak ");
            lSB.Append(" , Regions ");
            lSB.Append(" , RegionsBak ");
            lSB.Append(" , IsDynamicTitle ");
            lSB.Append(" , IsDynamicTitleBak ");
            lSB.Append(" , IsDynamicCreative ");
            lSB.Append(" , IsDynamicCreativeBak ");
            lSB.Append(" , IsDynamicTagSublink ");
            lSB.Append(" , IsDynamicTagSublinkBak ");
            lSB.Append(" , IsDynamicHotRedirect ");
            lSB.Append(" , IsDynamicHotRedirectBak ");
            lSB.Append(" , Balance ");
            lSB.Append(" , PCBalance ");
            lSB.Append(" , MobileBalance ");
            lSB.Append(" , Name ");
            lSB.Append(" , TotalCost ");
            lSB.Append(" , TotalPayment ");
            lSB.Append(" , OpenDomain ");
            lSB.Append(" , Domain ");
            lSB.Append(" , BudgetOfflineTime ");
            lSB.Append(" , WeeklyBudget ");
            lSB.Append(" , UserStat ");
            lSB.Append(" , LastUpdateTime ");
            lSB.Append(" , UserLevel ");
            lSB.Append(")");
            lSB.Append(" VALUES ");
            lSB.Append("(");
            lSB.Append("   @UUID ");
            lSB.Append(" , @ID ");
            lSB.Append(" , @LocalStatus ");
            lSB.Append(" , @OnlineStatus ");
            lSB.Append(" , @ChildStatus ");
            lSB.Append(" , @Tag ");
            lSB.Append(" , @TagBak ");
            lSB.Append(" , @Budget ");
            lSB.Append(" , @BudgetBak ");
            lSB.Append(" , @BudgetType ");
            lSB.Append(" , @BudgetTypeBak ");
            lSB.Append(" , @ExcludeIps ");
            lSB.Append(" , @ExcludeIpsBak ");
            lSB.Append(" , @Regions ");
            lSB.Append(" , @RegionsBak ");
            lSB.Append(" , @IsDynamicTitle ");
            lSB.Append(" , @IsDynamicTitleBak ");
            lSB.Append(" , @IsDynamicCreative ");
            lSB.Append(" , @IsDynamicCreativeBak ");
            lSB.Append(" , @IsDynamicTagSublink ");
            lSB.Append(" , @IsDynamicTagSublinkBak ");
            lSB.Append(" , @IsDynamicHotRedirect ");
            lSB.Append(" , @IsDynamicHotRedirectBak ");
            lSB.Append(" , @Balance ");
            lSB.Append(" , @PCBalance ");
            lSB.Append(" , @MobileBalance ");
            lSB.Append(" , @Name ");
            lSB.Append(" , @TotalCost ");
            lSB.Append(" , @TotalPayment ");
            lSB.Append(" , @OpenDomain ");
            lSB.Append(" , @Domain ");
            lSB.Append(" , @BudgetOfflineTime ");
            lSB.Append(" , @WeeklyBudget ");
            lSB.Append(" , @UserStat ");
            lSB.Append(" , @LastUpdateTime ");
            lSB.Append(" , @UserLevel ");
            lSB.Append(")");

            // 创建命令
            DbCommand mCmd = new SQLiteCommand();
            mCmd.Connection = aConn;
            mCmd.CommandText = lSB.ToString();

            return mCmd;
        }

        /// <summary>
        /// 获取查询命令对象
        /// </summary>
        /// <param name="aConn">连接对象</param>
        /// <param name="aWhere"></param>
        /// <param name="aSorts"></param>
        /// <param name="aGroups"></param>
        /// <param name="aColumns"></param>
        /// <returns></returns>
        public DbCommand GetSelectCommand(DbConnection aConn,
                                    List<SqlWhere> aWhere,
                                    List<SqlSort> aSorts,
                                    List<SqlGroup> aGroups,
                                    params SqlColumn[] aColumns)
        {
            // SQL
            StringBuilder lSB = new StringBuilder();

            // 参数
            List<SQLiteParameter> mParamList = new List<SQLiteParameter>();

            // 查询列
            lSB.Append("SELECT ");
            // A null or empty column list selects every column of this table as "<table>.* ".
            // GetColumns returns null when given no names, so that case lands here.
            if (aColumns == null || aColumns.Length == 0)
            {
                lSB.Append(mTableName + ".* ");
            }
            else
            {
                // Each column is written as "name ," or "table.name ," depending on whether its
                // TableName is set. For column A on table T and column B without a table, the text
                // becomes "SELECT T.A ,B ,".
                foreach (SqlColumn item in aColumns)
                {
                    if (string.IsNullOrEmpty(item.TableName))
                        lSB.Append(item.ColumnName + " ,");
                    else
                        lSB.Append(item.TableName + "." + item.ColumnName + " ,");
                }

                // Removes only the final comma, leaving "SELECT T.A ,B " so that the trailing
                // space separates the list from FROM. With at least one column the last character
                // is always a comma, because each loop pass ends its text with one.
                lSB.Remove(lSB.Length - 1, 1);
            }

            // 查询条件
            lSB.Append("FROM ");
            // FROM names this table alone and no JOIN is added, so every selected column has to
            // belong to it.
            lSB.Append(mTableName + " ");
            // Clauses are appended in the order WHERE, GROUP BY, ORDER BY. The parameters produced
            // by the WHERE clause go into mParamList.
            SqlClauseHelper.AppendWhereClause(lSB, aWhere, mParamList);
            // 分组条件
            SqlClauseHelper.AppendGroupByClause(lSB, aGroups);
            // 排序条件
            SqlClauseHelper.AppendOrderByClause(lSB, aSorts);

            lSB.Append(" ");

            // 创建命令
            DbCommand mCmd = new SQLiteCommand();
            mCmd.Connection = aConn;
            mCmd.CommandText = lSB.ToString();
            // Only where-clause parameters are attached. The group and order helpers are not given
            // mParamList, so they contribute none.
            mCmd.Parameters.AddRange(mParamList.ToArray());

            return mCmd;
        }

        /// <summary>
        /// 获取更新命令对象
        /// </summary>
        /// <param name="aConn">连接对象</param>
        /// <param name="aWhere"></param>
        /// <param name="aColumns">修改的列</param>
        /// <returns></returns>
        public DbCommand GetUpdateCommand(DbConnection aConn,
                                    List<SqlWhere> aWhere,
                                    params string[] aColumns)
        {
            // With no columns to set there is no UPDATE to write, so a "SELECT 1;" command is
            // returned instead. It can be executed like any other command and leaves the table
            // unchanged.
            if (aColumns == null || aColumns.Length == 0)
            {
                SQLiteCommand mCMD = new SQLiteCommand();
                // This path casts aConn to SQLiteConnection, whereas the normal path assigns it
                // through DbCommand. A non-null connection of another DbConnection type throws
                // InvalidCastException here.
                mCMD.Connection = (SQLiteConnection)aConn;
                mCMD.CommandText = "SELECT 1;";
                return mCMD;
            }

            // SQL
            StringBuilder lSB = new StringBuilder();

            // 参数
            List<SQLiteParameter> mParamList = new List<SQLiteParameter>();

            // 更新条件
            lSB.Append("UPDATE " + mTableName + " SET ");
            foreach (string mCol in aColumns)
            {
                // Each name is used twice, once as the column and once as the placeholder. For
                // example, "Budget" and "Name" give "SET Budget = @Budget ,Name = @Name ,". Names
                // are pasted in unquoted, so they must be exact column names. The placeholders
                // stay unbound until SetParameter(aComm, aModel, aColumns) is called with the same
                // names.
                lSB.Append(mCol + " = @" + mCol + " ,");
            }
            // Drops the last comma, leaving "... Name = @Name " with its trailing space before the
            // where clause.
            lSB.Remove(lSB.Length - 1, 1);

            // 查询条件
            SqlClauseHelper.AppendWhereClause(lSB, aWhere, mParamList);

            lSB.Append(";");

            // 创建命令
            DbCommand mCmd = new SQLiteCommand();
            mCmd.Connection = aConn;
            mCmd.CommandText = lSB.ToString();
            // Attaches only the where-clause parameters. The SET placeholders are bound
            // afterwards, so the sequence is: build, SetParameter with the column names, execute.
            mCmd.Parameters.AddRange(mParamList.ToArray());

            return mCmd;
        }

        /// <summary>
        /// 获取更新命令对象
        /// </summary>
        /// <param name="aConn">连接对象</param>
        /// <param name="aUuid">统一唯一标识</param>
        /// <param name="aColumns">修改的列</param>
        /// <returns></returns>
        public DbCommand GetUpdateCommand(DbConnection aConn,
                                    long aUuid,
                                    params string[] aColumns)
        {
            // Takes the same shortcut as the where-based overload when there are no columns: a
            // "SELECT 1;" command that touches no rows.
            if (aColumns == null || aColumns.Length == 0)
            {
                SQLiteCommand mCMD = new SQLiteCommand();
                mCMD.Connection = (SQLiteConnection)aConn;
                mCMD.CommandText = "SELECT 1;";
                return mCMD;
            }

            // SQL
            StringBuilder lSB = new StringBuilder();

            // 参数
            List<SQLiteParameter> mParamList = new List<SQLiteParameter>();

            // 更新条件
            lSB.Append("UPDATE " + mTableName + " SET ");
            foreach (string mCol in aColumns)
            {
                lSB.Append(mCol + " = @" + mCol + " ,");
            }
            // After the comma is removed the text ends with a space, so WHERE follows directly:
            // "SET Budget = @Budget WHERE ( UUID = @UUID )".
            lSB.Remove(lSB.Length - 1, 1);

            // 查询条件
            lSB.Append("WHERE ");
            lSB.Append("( UUID = @UUID )");
            // @UUID is bound here from aUuid. If "UUID" is also one of aColumns, the SET and the
            // WHERE share this single @UUID placeholder.
            mParamList.Add(new SQLiteParameter { ParameterName = "@UUID", Value = aUuid });

            // 创建命令
            DbCommand mCmd = new SQLiteCommand();
            mCmd.Connection = aConn;
            mCmd.CommandText = lSB.ToString();
            mCmd.Parameters.AddRange(mParamList.ToArray());

            return mCmd;
        }

        /// <summary>
        /// 获取异常还原状态对象
        /// </summary>
        /// <param name="aConn">连接对象</param>
        /// <param name="aWhere"></param>
        /// <returns></returns>
        public DbCommand GetRestoreCommand(DbConnection aConn, List<SqlWhere> aWhere)
        {
            // SQL
            StringBuilder lSB = new StringBuilder();

            // 参数
            List<SQLiteParameter> mParamList = new List<SQLiteParameter>();

            // 更新条件
            lSB.Append("UPDATE " + mTableName + " SET ");
            // Undoes local edits. The nine live columns (Tag, Budget, BudgetType, ExcludeIps,
            // Regions and the four IsDynamic switches) take the values held in their Bak twins,
            // which the upload builders last copied from the live columns. SQLite evaluates every
            // right-hand side against the row as it was before the update, so the order of these
            // assignments does not matter.
            lSB.Append("   LocalStatus = @LocalStatus ");
            lSB.Append(" , Tag = TagBak ");
            mParamList.Add(new SQLiteParameter { ParameterName = "@LocalStatus", Value = "" });

            lSB.Append(" , Budget = BudgetBak ");

            lSB.Append(" , BudgetType = BudgetTypeBak ");

            lSB.Append(" , ExcludeIps = ExcludeIpsBak ");

            lSB.Append(" , Regions = RegionsBak ");

            lSB.Append(" , IsDynamicTitle = IsDynamicTitleBak ");

            lSB.Append(" , IsDynamicCreative = IsDynamicCreativeBak ");

            lSB.Append(" , IsDynamicTagSublink = IsDynamicTagSublinkBak ");

            lSB.Append(" , IsDynamicHotRedirect = IsDynamicHotRedirectBak ");

            // NeedSync is bound to 0 and LastModifyTime to MyTools.CurrentDateTime(). The time is
            // read once, when this method runs, so a command built now and executed later stamps
            // the build time, not the execution time.
            lSB.Append(" , NeedSync = @NeedSync ");
            mParamList.Add(new SQLiteParameter { ParameterName = "@NeedSync", Value = 0 });
            lSB.Append(" , LastModifyTime = @LastModifyTime "); // 一级对象
            mParamList.Add(new SQLiteParameter { ParameterName = "@LastModifyTime", Value = MyTools.CurrentDateTime() });

            // Strips the single trailing space after "@LastModifyTime", so whatever
            // AppendWhereClause writes follows it directly.
            lSB.Remove(lSB.Length - 1, 1);
            // 查询条件
            SqlClauseHelper.AppendWhereClause(lSB, aWhere, mParamList);

            lSB.Append(";");

            // 创建命令
            DbCommand mCmd = new SQLiteCommand();
            mCmd.Connection = aConn;
            mCmd.CommandText = lSB.ToString();
            mCmd.Parameters.AddRange(mParamList.ToArray());

            return mCmd;
        }

        /// <summary>
        /// 获取异常还原状态对象
        /// </summary>
        /// <param name="aConn">连接对象</param>
        /// <param name="aUuid">统一唯一标识</param>
        /// <returns></returns>
        public DbCommand GetRestoreCommand(DbConnection aConn, long aUuid)
        {
            // SQL
            StringBuilder lSB = new StringBuilder();

            // 参数
            List<SQLiteParameter> mParamList = new List<SQLiteParameter>();

            // 更新条件
            lSB.Append("UPDATE " + mTableName + " SET ");
            // Makes the same assignments as the where-based restore, limited to the row whose UUID
            // equals aUuid.
            lSB.Append("   LocalStatus = @LocalStatus ");
            lSB.Append(" , Tag = TagBak ");
            mParamList.Add(new SQLiteParameter { ParameterName = "@LocalStatus", Value = "" });

            lSB.Append(" , Budget = BudgetBak ");

            lSB.Append(" , BudgetType = BudgetTypeBak ");

            lSB.Append(" , ExcludeIps = ExcludeIpsBak ");

            lSB.Append(" , Regions = RegionsBak ");

            lSB.Append(" , IsDynamicTitle = IsDynamicTitleBak ");

            lSB.Append(" , IsDynamicCreative = IsDynamicCreativeBak ");

            lSB.Append(" , IsDynamicTagSublink = IsDynamicTagSublinkBak ");

            lSB.Append(" , IsDynamicHotRedirect = IsDynamicHotRedirectBak ");

            lSB.Append(" , NeedSync = @NeedSync ");
            mParamList.Add(new SQLiteParameter { ParameterName = "@NeedSync", Value = 0 });
            lSB.Append(" , LastModifyTime = @LastModifyTime "); // 一级对象
            mParamList.Add(new SQLiteParameter { ParameterName = "@LastModifyTime", Value = MyTools.CurrentDateTime() });

            // After the trailing space is removed, " WHERE " supplies its own leading space,
            // giving "@LastModifyTime WHERE ( UUID = @UUID )".
            lSB.Remove(lSB.Length - 1, 1);

            // 查询条件
            lSB.Append(" WHERE ");
            lSB.Append("( UUID = @UUID )");
            mParamList.Add(new SQLiteParameter { ParameterName = "@UUID", Value = aUuid });

            // 创建命令
            DbCommand mCmd = new SQLiteCommand();
            mCmd.Connection = aConn;
            mCmd.CommandText = lSB.ToString();
            mCmd.Parameters.AddRange(mParamList.ToArray());

            return mCmd;
        }

        /// <summary>
        /// 获取复制命令对象
        /// </summary>
        /// <param name="aConn">连接对象</param>
        /// <param name="aSUUID"></param>
        /// <param name="aUUID"></param>
        /// <returns></returns>
        public DbCommand GetCopyCommand(DbConnection aConn, long aSUUID, long aUUID)
        {
            // SQL
            StringBuilder lSB = new StringBuilder();

            // 参数
            List<SQLiteParameter> mParamList = new List<SQLiteParameter>();

            // Copies one existing row into a new one with a single INSERT ... SELECT. The source
            // is the row whose UUID is aSUUID, and the new row gets aUUID. If no row has UUID
            // aSUUID, the SELECT yields nothing and no row is inserted.
            lSB.Append("INSERT INTO " + mTableName + " ");
            lSB.Append("(");
            lSB.Append("   UUID ");
            lSB.Append(" , ID ");
            lSB.Append(" , LocalStatus ");
            lSB.Append(" , OnlineStatus ");
            lSB.Append(" , ChildStatus ");
            lSB.Append(" , Tag ");
            lSB.Append(" , TagBak ");
            lSB.Append(" , Budget ");
            lSB.Append(" , BudgetBak ");
            lSB.Append(" , BudgetType ");
            lSB.Append(" , BudgetTypeBak ");
            lSB.Append(" , ExcludeIps ");
            lSB.Append(" , ExcludeIpsBak ");
            lSB.Append(" , Regions ");
            lSB.Append(" , RegionsBak ");
            lSB.Append(" , IsDynamicTitle ");
            lSB.Append(" , IsDynamicTitleBak ");
            lSB.Append(" , IsDynamicCreative ");
            lSB.Append(" , IsDynamicCreativeBak ");
            lSB.Append(" , IsDynamicTagSublink ");
            lSB.Append(" , IsDynamicTagSublinkBak ");
            lSB.Append(" , IsDynamicHotRedirect ");
            lSB.Append(" , IsDynamicHotRedirectBak ");
            lSB.Append(" , Balance ");
            lSB.Append(" , PCBalance ");
            lSB.Append(" , MobileBalance ");
            lSB.Append(" , Name ");
            lSB.Append(" , TotalCost ");
            lSB.Append(" , TotalPayment ");
            lSB.Append(" , OpenDomain ");
            lSB.Append(" , Domain ");
            lSB.Append(" , BudgetOfflineTime ");
            lSB.Append(" , WeeklyBudget ");
            lSB.Append(" , UserStat ");
            lSB.Append(" , LastUpdateTime ");
            lSB.Append(" , UserLevel ");
            // SUUID is a column absent from the insert and replace lists. The copy writes the
            // source row's UUID into it, so the new row holds the UUID of the row it was copied
            // from.
            lSB.Append(" , SUUID ");
            lSB.Append(")");
            lSB.Append(" SELECT ");
            lSB.Append("   @UUID  ");
            // ID is the literal 0 rather than a placeholder, so the copy does not take the
            // source's ID. GetUploadAddCommand later writes the ID passed to it.
            lSB.Append(" , 0 ");
            lSB.Append(" , @LocalStatus ");
            lSB.Append(" , @OnlineStatus ");
            lSB.Append(" , @ChildStatus ");
            lSB.Append(" , @Tag ");
            lSB.Append(" , @TagBak ");
            lSB.Append(" , @Budget ");
            lSB.Append(" , @BudgetBak ");
            lSB.Append(" , @BudgetType ");
            lSB.Append(" , @BudgetTypeBak ");
            lSB.Append(" , @ExcludeIps ");
            lSB.Append(" , @ExcludeIpsBak ");
            lSB.Append(" , @Regions ");
            lSB.Append(" , @RegionsBak ");
            lSB.Append(" , @IsDynamicTitle ");
            lSB.Append(" , @IsDynamicTitleBak ");
            lSB.Append(" , @IsDynamicCreative ");
            lSB.Append(" , @IsDynamicCreativeBak ");
            lSB.Append(" , @IsDynamicTagSublink ");
            lSB.Append(" , @IsDynamicTagSublinkBak ");
            lSB.Append(" , @IsDynamicHotRedirect ");
            lSB.Append(" , @IsDynamicHotRedirectBak ");
            lSB.Append(" , @Balance ");
            lSB.Append(" , @PCBalance ");
            lSB.Append(" , @MobileBalance ");
            lSB.Append(" , @Name ");
            lSB.Append(" , @TotalCost ");
            lSB.Append(" , @TotalPayment ");
            // OpenDomain, Domain and BudgetOfflineTime, like UserLevel below, are read from the
            // source row's own columns rather than from placeholders. They are carried over
            // unchanged and need no binding.
            lSB.Append(" , OpenDomain ");
            lSB.Append(" , Domain ");
            lSB.Append(" , BudgetOfflineTime ");
            lSB.Append(" , @WeeklyBudget ");
            lSB.Append(" , @UserStat ");
            lSB.Append(" , @LastUpdateTime ");
            lSB.Append(" , UserLevel ");
            // The unprefixed UUID here is the source row's column inside the SELECT, unlike @UUID
            // at the top, which is the new row's id. This value lands in SUUID.
            lSB.Append(" , UUID ");
            lSB.Append(" FROM " + mTableName + " ");
            lSB.Append(" WHERE UUID = ");
            // aSUUID is appended as the text of the number rather than bound. For example, 42
            // gives "WHERE UUID = 42;".
            lSB.Append(aSUUID);
            lSB.Append(";");
            // Of the placeholders in the SELECT list, only @UUID, @LocalStatus and the five money
            // columns get values here. @OnlineStatus, @ChildStatus, @Tag, @Budget, @BudgetType,
            // @ExcludeIps, @Regions, the four @IsDynamic switches with their Bak twins, @Name,
            // @WeeklyBudget, @UserStat and @LastUpdateTime must be bound by the caller before
            // execution.
            mParamList.Add(new SQLiteParameter { ParameterName = "@UUID", Value = aUUID });
            mParamList.Add(new SQLiteParameter { ParameterName = "@NeedSync", Value = 0L });
            // The new row's LocalStatus is ETagType.Add. This is the one value in which this
            // statement differs from GetDeleteReAddCommand.
            mParamList.Add(new SQLiteParameter { ParameterName = "@LocalStatus", Value = Editor.Domain.CommEnum.ETagType.Add });
            // The copy's balance, PC balance, mobile balance, total cost and total payment start
            // at 0 instead of the source's amounts.
            mParamList.Add(new SQLiteParameter { ParameterName = "@Balance", Value = 0 });
            mParamList.Add(new SQLiteParameter { ParameterName = "@PCBalance", Value = 0 });
            mParamList.Add(new SQLiteParameter { ParameterName = "@MobileBalance", Value = 0 });
            mParamList.Add(new SQLiteParameter { ParameterName = "@TotalCost", Value = 0 });
            mParamList.Add(new SQLiteParameter { ParameterName = "@TotalPayment", Value = 0 });
            mParamList.Add(new SQLiteParameter { ParameterName = "@LastModifyTime", Value = MyTools.CurrentDateTime() });
            // 创建命令
            DbCommand mCmd = new SQLiteCommand();
            mCmd.Connection = aConn;
            mCmd.CommandText = lSB.ToString();
            mCmd.Parameters.AddRange(mParamList.ToArray());

            return mCmd;
        }

        /// <summary>
        /// 获取删除并且修改对象
        /// </summary>
        /// <param name="aConn">连接对象</param>
        /// <param name="aSUUID"></param>
        /// <param name="aUUID"></param>
        /// <returns></returns>
        public DbCommand GetDeleteReAddCommand(DbConnection aConn, long aSUUID, long aUUID)
        {
            // SQL
            StringBuilder lSB = new StringBuilder();

            // 参数
            List<SQLiteParameter> mParamList = new List<SQLiteParameter>();

            // Builds the same INSERT ... SELECT text as GetCopyCommand, with the same source and
            // target rules and the same placeholders left for the caller. Only the @LocalStatus
            // value bound below differs.
            lSB.Append("INSERT INTO " + mTableName + " ");
            lSB.Append("(");
            lSB.Append("   UUID ");
            lSB.Append(" , ID ");
            lSB.Append(" , LocalStatus ");
            lSB.Append(" , OnlineStatus ");
            lSB.Append(" , ChildStatus ");
            lSB.Append(" , Tag ");
            lSB.Append(" , TagBak ");
            lSB.Append(" , Budget ");
            lSB.Append(" , BudgetBak ");
            lSB.Append(" , BudgetType ");
            lSB.Append(" , BudgetTypeBak ");
            lSB.Append(" , ExcludeIps ");
            lSB.Append(" , ExcludeIpsBak ");
            lSB.Append(" , Regions ");
            lSB.Append(" , RegionsBak ");
            lSB.Append(" , IsDynamicTitle ");
            lSB.Append(" , IsDynamicTitleBak ");
            lSB.Append(" , IsDynamicCreative ");
            lSB.Append(" , IsDynamicCreativeBak ");
            lSB.Append(" , IsDynamicTagSublink ");
            lSB.Append(" , IsDynamicTagSublinkBak ");
            lSB.Append(" , IsDynamicHotRedirect ");
            lSB.Append(" , IsDynamicHotRedirectBak ");
            lSB.Append(" , Balance ");
            lSB.Append(" , PCBalance ");
            lSB.Append(" , MobileBalance ");
            lSB.Append(" , Name ");
            lSB.Append(" , TotalCost ");
            lSB.Append(" , TotalPayment ");
            lSB.Append(" , OpenDomain ");
            lSB.Append(" , Domain ");
            lSB.Append(" , BudgetOfflineTime ");
            lSB.Append(" , WeeklyBudget ");
            lSB.Append(" , UserStat ");
            lSB.Append(" , LastUpdateTime ");
            lSB.Append(" , UserLevel ");
            lSB.Append(" , SUUID ");
            lSB.Append(")");
            lSB.Append(" SELECT ");
            lSB.Append("   @UUID  ");
            lSB.Append(" , 0 ");
            lSB.Append(" , @LocalStatus ");
            lSB.Append(" , @OnlineStatus ");
            lSB.Append(" , @ChildStatus ");
            lSB.Append(" , @Tag ");
            lSB.Append(" , @TagBak ");
            lSB.Append(" , @Budget ");
            lSB.Append(" , @BudgetBak ");
            lSB.Append(" , @BudgetType ");
            lSB.Append(" , @BudgetTypeBak ");
            lSB.Append(" , @ExcludeIps ");
            lSB.Append(" , @ExcludeIpsBak ");
            lSB.Append(" , @Regions ");
            lSB.Append(" , @RegionsBak ");
            lSB.Append(" , @IsDynamicTitle ");
            lSB.Append(" , @IsDynamicTitleBak ");
            lSB.Append(" , @IsDynamicCreative ");
            lSB.Append(" , @IsDynamicCreativeBak ");
            lSB.Append(" , @IsDynamicTagSublink ");
            lSB.Append(" , @IsDynamicTagSublinkBak ");
            lSB.Append(" , @IsDynamicHotRedirect ");
            lSB.Append(" , @IsDynamicHotRedirectBak ");
            lSB.Append(" , @Balance ");
            lSB.Append(" , @PCBalance ");
            lSB.Append(" , @MobileBalance ");
            lSB.Append(" , @Name ");
            lSB.Append(" , @TotalCost ");
            lSB.Append(" , @TotalPayment ");
            lSB.Append(" , OpenDomain ");
            lSB.Append(" , Domain ");
            lSB.Append(" , BudgetOfflineTime ");
            lSB.Append(" , @WeeklyBudget ");
            lSB.Append(" , @UserStat ");
            lSB.Append(" , @LastUpdateTime ");
            lSB.Append(" , UserLevel ");
            lSB.Append(" , UUID ");
            lSB.Append(" FROM " + mTableName + " ");
            lSB.Append(" WHERE UUID = ");
            lSB.Append(aSUUID);
            lSB.Append(";");
            mParamList.Add(new SQLiteParameter { ParameterName = "@UUID", Value = aUUID });
            mParamList.Add(new SQLiteParameter { ParameterName = "@NeedSync", Value = 0L });
            // LocalStatus for the new row is the integer 1, where GetCopyCommand binds
            // ETagType.Add.
            mParamList.Add(new SQLiteParameter { ParameterName = "@LocalStatus", Value = 1 });
            mParamList.Add(new SQLiteParameter { ParameterName = "@Balance", Value = 0 });
            mParamList.Add(new SQLiteParameter { ParameterName = "@PCBalance", Value = 0 });
            mParamList.Add(new SQLiteParameter { ParameterName = "@MobileBalance", Value = 0 });
            mParamList.Add(new SQLiteParameter { ParameterName = "@TotalCost", Value = 0 });
            mParamList.Add(new SQLiteParameter { ParameterName = "@TotalPayment", Value = 0 });
            mParamList.Add(new SQLiteParameter { ParameterName = "@LastModifyTime", Value = MyTools.CurrentDateTime() });

            // 创建命令
            DbCommand mCmd = new SQLiteCommand();
            mCmd.Connection = aConn;
            mCmd.CommandText = lSB.ToString();
            mCmd.Parameters.AddRange(mParamList.ToArray());

            return mCmd;
        }

        /// <summary>
        /// 获取默认标签对象
        /// </summary>
        /// <param name="aConn">连接对象</param>
        /// <param name="aIndexs">索引</param>
        /// <returns></returns>
        public DbCommand GetDefaultTagCommand(DbConnection aConn, List<long> aIndexs)
        {
            // SQL
            StringBuilder lSB = new StringBuilder();

            // 参数
            List<SQLiteParameter> mParamList = new List<SQLiteParameter>();

            // Updates rows of this table under the alias Temp. The subquery below picks which rows
            // change; each picked row has Tag and TagBak mapped through the CASE expressions and
            // NeedSync set to 1.
            lSB.Append("UPDATE " + mTableName + " AS Temp SET ");
            // The tag states NO_TAG 0, IN_CHART 1, ABNORMAL_AND_NO_TAG 2, ABNORMAL 3 and the sync
            // state NeedSync 1 belong to another program's tag table (JW_AccountTag); the editor's
            // enums have no such members.
            lSB.Append("    Tag = (");
            // Tag 0 becomes 1 and Tag 2 becomes 3. The numbers are written into the SQL as
            // literals, so, spacing aside, the text reads "CASE WHEN Temp.Tag = 0 THEN 1 WHEN
            // Temp.Tag = 2 THEN 3 END".
            lSB.Append("     CASE WHEN Temp.Tag = " + 0 + " THEN " + 1);
            lSB.Append("     WHEN Temp.Tag = " + 2 + " THEN " + 3);
            lSB.Append("     END");
            lSB.Append("    ),");
            // TagBak gets the same mapping, judged on its own old value. A row with Tag 0 and
            // TagBak 2 therefore ends with Tag 1 and TagBak 3.
            lSB.Append("    TagBak = (");
            lSB.Append("     CASE WHEN Temp.TagBak = " + 0 + " THEN " + 1);
            lSB.Append("     WHEN Temp.TagBak = " + 2 + " THEN " + 3);
            lSB.Append("     END");
            lSB.Append("    ),");
            lSB.Append("    NeedSync = " + 1 + " ");
            lSB.Append(" WHERE ");
            // Rows are chosen by UUID. An account is updated when at least one JW_AccountTag row
            // has AdvertiserUUID equal to its UUID and a BUUID found in aIndexs.
            lSB.Append("        Temp.UUID IN (");
            lSB.Append("          SELECT ");
            lSB.Append("             JW.UUID");
            lSB.Append("          FROM " + mTableName + " AS JW  ");
            lSB.Append("          LEFT JOIN " + "JW_AccountTag" + " AS Base");
            lSB.Append("          ON JW.UUID = Base.AdvertiserUUID");
            // Each id is bound as a parameter of its own, so [3, 7] is "IN (@BUUID0, @BUUID1)".
            lSB.Append("          WHERE Base.BUUID IN (" + string.Join(", ", aIndexs.Select((x, i) => "@BUUID" + i)) + "))");
            // The parameters use the same index i as the placeholder text above, so both Select
            // calls must walk aIndexs in the same order. A null aIndexs makes the first Select
            // throw ArgumentNullException.
            mParamList.AddRange(aIndexs.Select((x, i) => new SQLiteParameter { ParameterName = "@BUUID" + i, Value = x }));

            DbCommand mCmd = new SQLiteCommand();
            mCmd.Connection = aConn;
            mCmd.CommandText = lSB.ToString();
            mCmd.Parameters.AddRange(mParamList.ToArray());

            return mCmd;
        }

        /// <summary>
        /// 获取默认标签对象
        /// </summary>
        /// <param name="aConn">连接对象</param>
        /// <param name="aIndex">索引</param>
        /// <returns></returns>
        public DbCommand GetDefaultTagCommand(DbConnection aConn, long aIndex)
        {
            // SQL
            StringBuilder lSB = new StringBuilder();

            // 参数
            List<SQLiteParameter> mParamList = new List<SQLiteParameter>();

            // Single-id form of the tag mapping above. It makes the same Tag, TagBak and NeedSync
            // changes, applied to accounts linked in JW_AccountTag to the one BUUID aIndex.
            lSB.Append("UPDATE " + mTableName + " AS Temp SET ");
            // The tag states NO_TAG 0, IN_CHART 1, ABNORMAL_AND_NO_TAG 2, ABNORMAL 3 and the sync
            // state NeedSync 1 belong to another program's tag table (JW_AccountTag); the editor's
            // enums have no such members.
            lSB.Append("    Tag = (");
            lSB.Append("     CASE WHEN Temp.Tag = " + 0 + " THEN " + 1);
            lSB.Append("     WHEN Temp.Tag = " + 2 + " THEN " + 3);
            lSB.Append("     END");
            lSB.Append("    ),");
            lSB.Append("    TagBak = (");
            lSB.Append("     CASE WHEN Temp.TagBak = " + 0 + " THEN " + 1);
            lSB.Append("     WHEN Temp.TagBak = " + 2 + " THEN " + 3);
            lSB.Append("     END");
            lSB.Append("    ),");
            lSB.Append("    NeedSync = " + 1 + " ");
            lSB.Append(" WHERE ");
            lSB.Append("        Temp.UUID IN (");
            lSB.Append("          SELECT ");
            lSB.Append("             JW.UUID");
            lSB.Append("          FROM " + mTableName + " AS JW  ");
            lSB.Append("          LEFT JOIN " + "JW_AccountTag" + " AS Base");
            lSB.Append("          ON JW.UUID = Base.AdvertiserUUID");
            // Uses one @BUUID placeholder and equality instead of the numbered IN list.
            lSB.Append("          WHERE Base.BUUID = @BUUID)");
            mParamList.Add(new SQLiteParameter { ParameterName = "@BUUID", Value = aIndex });

            DbCommand mCmd = new SQLiteCommand();
            mCmd.Connection = aConn;
            mCmd.CommandText = lSB.ToString();
            mCmd.Parameters.AddRange(mParamList.ToArray());

            return mCmd;
        }

        /// <summary>
        /// 获取新增待上传对象
        /// </summary>
        /// <param name="aConn">连接对象</param>
        /// <param name="aUuid">统一唯一标识</param>
        /// <param name="aID"></param>
        /// <returns></returns>
        public DbCommand GetUploadAddCommand(DbConnection aConn, long aUuid, long aID)
        {
            // SQL
            StringBuilder lSB = new StringBuilder();

            // 参数
            List<SQLiteParameter> mParamList = new List<SQLiteParameter>();

            // 更新语句
            lSB.Append("UPDATE " + mTableName + " ");
            // Marks an account as uploaded: LastModifyTime gets the build-time clock, and each of
            // the nine live columns is copied into its Bak twin. A later GetRestoreCommand
            // therefore returns the row to these values.
            lSB.Append("SET ");
            lSB.Append(" NeedSync = @NeedSync ");
            lSB.Append(" , LastModifyTime = @LastModifyTime "); // 一级对象
            mParamList.Add(new SQLiteParameter { ParameterName = "@LastModifyTime", Value = MyTools.CurrentDateTime() });
            lSB.Append(" , TagBak = Tag ");
            lSB.Append(" , BudgetBak = Budget ");
            lSB.Append(" , BudgetTypeBak = BudgetType ");
            lSB.Append(" , ExcludeIpsBak = ExcludeIps ");
            lSB.Append(" , RegionsBak = Regions ");
            lSB.Append(" , IsDynamicTitleBak = IsDynamicTitle ");
            lSB.Append(" , IsDynamicCreativeBak = IsDynamicCreative ");
            lSB.Append(" , IsDynamicTagSublinkBak = IsDynamicTagSublink ");
            lSB.Append(" , IsDynamicHotRedirectBak = IsDynamicHotRedirect ");
            // After an upload-add the ID is the one the platform gave (aID, bound below), and
            // LocalStatus and NeedSync are set to 0.
            lSB.Append(" , ID = @ID ");
            lSB.Append(" , LocalStatus = @LocalStatus ");
            mParamList.Add(new SQLiteParameter { ParameterName = "@LocalStatus", Value = 0 });
            // Removes the trailing space after "@LocalStatus"; " WHERE " then brings its own
            // spaces.
            lSB.Remove(lSB.Length - 1, 1);
            lSB.Append(" WHERE ");
            lSB.Append(" UUID = @UUID; ");
            // @ID is added after the SQL text is complete. Parameters are matched by name, so the
            // order of these Add calls does not matter.
            mParamList.Add(new SQLiteParameter { ParameterName = "@ID", Value = aID });
            mParamList.Add(new SQLiteParameter { ParameterName = "@UUID", Value = aUuid });
            mParamList.Add(new SQLiteParameter { ParameterName = "@NeedSync", Value = 0 });

            // 创建命令
            DbCommand mCmd = new SQLiteCommand();
            mCmd.Connection = aConn;
            mCmd.CommandText = lSB.ToString();
            mCmd.Parameters.AddRange(mParamList.ToArray());

            return mCmd;
        }

        /// <summary>
        /// 获取待上传更新对象
        /// </summary>
        /// <param name="aConn">连接对象</param>
        /// <param name="aUuid">统一唯一标识</param>
        /// <returns></returns>
        public DbCommand GetUploadUpdateCommand(DbConnection aConn, long aUuid)
        {
            // SQL
            StringBuilder lSB = new StringBuilder();

            // 参数
            List<SQLiteParameter> mParamList = new List<SQLiteParameter>();

            // 更新语句
            lSB.Append("UPDATE " + mTableName + " ");
            // Makes the same changes as GetUploadAddCommand, except that the row's ID is not
            // touched. NeedSync and LocalStatus go to 0, the Bak twins take the live values, and
            // LastModifyTime gets the build-time clock.
            lSB.Append("SET ");
            lSB.Append(" NeedSync = @NeedSync ");
            lSB.Append(" , LastModifyTime = @LastModifyTime "); // 一级对象
            mParamList.Add(new SQLiteParameter { ParameterName = "@LastModifyTime", Value = MyTools.CurrentDateTime() });
            lSB.Append(" , TagBak = Tag ");
            lSB.Append(" , BudgetBak = Budget ");
            lSB.Append(" , BudgetTypeBak = BudgetType ");
            lSB.Append(" , ExcludeIpsBak = ExcludeIps ");
            lSB.Append(" , RegionsBak = Regions ");
            lSB.Append(" , IsDynamicTitleBak = IsDynamicTitle ");
            lSB.Append(" , IsDynamicCreativeBak = IsDynamicCreative ");
            lSB.Append(" , IsDynamicTagSublinkBak = IsDynamicTagSublink ");
            lSB.Append(" , IsDynamicHotRedirectBak = IsDynamicHotRedirect ");
            lSB.Append(" , LocalStatus = @LocalStatus ");
            mParamList.Add(new SQLiteParameter { ParameterName = "@LocalStatus", Value = 0 });
            lSB.Remove(lSB.Length - 1, 1);
            lSB.Append(" WHERE ");
            lSB.Append(" UUID = @UUID; ");
            mParamList.Add(new SQLiteParameter { ParameterName = "@UUID", Value = aUuid });
            mParamList.Add(new SQLiteParameter { ParameterName = "@NeedSync", Value = 0 });

            // 创建命令
            DbCommand mCmd = new SQLiteCommand();
            mCmd.Connection = aConn;
            mCmd.CommandText = lSB.ToString();
            mCmd.Parameters.AddRange(mParamList.ToArray());

            return mCmd;
        }

        /// <summary>
        /// 获取单个列最大值
        /// </summary>
        /// <param name="aConn">连接对象</param>
        /// <param name="aColumn">列</param>
        /// <returns></returns>
        public long GetMax(DbConnection aConn, string aColumn)
        {
            // aColumn and the table name are formatted into the text, so aColumn must be a real
            // column name of this table. For example, "UUID" gives "SELECT MAX(UUID) FROM
            // <table>;".
            string lSQL = string.Format("SELECT MAX({0}) FROM {1};", aColumn, mTableName);
            // ExecuteScalar runs the query on aConn at once, and MyConvert.ToLong turns the single
            // result into a long. On an empty table SQLite's MAX yields NULL, and the long
            // returned then depends on how MyConvert.ToLong treats it.
            return MyConvert.ToLong(ExecuteScalar(aConn, lSQL));
        }

        #region Where
        /// <summary>
        /// 获取正常条件
        /// </summary>
        /// <param name="aConnectionSign">关系符号</param>
        /// <param name="aColumnName">完整列名坐标</param>
        /// <param name="aValue">类</param>
        /// <returns></returns>
        public SqlWhere GetWhereEqual(ESqlConnectionSign aConnectionSign, string aColumnName, object aValue)
        {
            // Passes this table's name and the Equal search sign to the base GetWhere. The where
            // factories below differ only in the ESqlSearchSign they pick and in how they shape
            // the value before handing it on.
            return GetWhere(mTableName, aColumnName, aConnectionSign, ESqlSearchSign.Equal, aValue);
        }

        /// <summary>
        /// 获取不等值条件
        /// </summary>
        /// <param name="aConnectionSign">关系符号</param>
        /// <param name="aColumnName">完整列名坐标</param>
        /// <param name="aValue">类</param>
        /// <returns></returns>
        public SqlWhere GetWhereNotEqual(ESqlConnectionSign aConnectionSign, string aColumnName, object aValue)
        {
            return GetWhere(mTableName, aColumnName, aConnectionSign, ESqlSearchSign.UnEqual, aValue);
        }

        /// <summary>
        /// 获取正常左右中间条件
        /// </summary>
        /// <param name="aConnectionSign">关系符号</param>
        /// <param name="aColumnName">完整列名坐标</param>
        /// <param name="aLeft">数据左侧</param>
        /// <param name="aRight">值右侧</param>
        /// <returns></returns>
        public SqlWhere GetWhereBetweenAnd(ESqlConnectionSign aConnectionSign, string aColumnName, long aLeft, long aRight)
        {
            // The two bounds are boxed into an object array in the order left, right. The string,
            // int and double overloads below pass their pairs the same way.
            object[] mValue = { aLeft, aRight };
            return GetWhere(mTableName, aColumnName, aConnectionSign, ESqlSearchSign.BetweenAnd, mValue);
        }

        /// <summary>
        /// 获取正常左右中间条件
        /// </summary>
        /// <param name="aConnectionSign">关系符号</param>
        /// <param name="aColumnName">完整列名坐标</param>
        /// <param name="aLeft">数据左侧</param>
        /// <param name="aRight">值右侧</param>
        /// <returns></returns>
        public SqlWhere GetWhereBetweenAnd(ESqlConnectionSign aConnectionSign, string aColumnName, string aLeft, string aRight)
        {
            object[] mValue = { aLeft, aRight };
            return GetWhere(mTableName, aColumnName, aConnectionSign, ESqlSearchSign.BetweenAnd, mValue);
        }

        /// <summary>
        /// 获取正常左右中间条件
        /// </summary>
        /// <param name="aConnectionSign">关系符号</param>
        /// <param name="aColumnName">完整列名坐标</param>
        /// <param name="aLeft">数据左侧</param>
        /// <param name="aRight">值右侧</param>
        /// <returns></returns>
        public SqlWhere GetWhereBetweenAnd(ESqlConnectionSign aConnectionSign, string aColumnName, int aLeft, int aRight)
        {
            object[] mValue = { aLeft, aRight };
            return GetWhere(mTableName, aColumnName, aConnectionSign, ESqlSearchSign.BetweenAnd, mValue);
        }

        /// <summary>
        /// 获取正常左右中间条件
        /// </summary>
        /// <param name="aConnectionSign">关系符号</param>
        /// <param name="aColumnName">完整列名坐标</param>
        /// <param name="aLeft">数据左侧</param>
        /// <param name="aRight">值右侧</param>
        /// <returns></returns>
        public SqlWhere GetWhereBetweenAnd(ESqlConnectionSign aConnectionSign, string aColumnName, double aLeft, double aRight)
        {
            object[] mValue = { aLeft, aRight };
            return GetWhere(mTableName, aColumnName, aConnectionSign, ESqlSearchSign.BetweenAnd, mValue);
        }

        /// <summary>
        /// 获取普通左右中间条件
        /// </summary>
        /// <param name="aConnectionSign">关系符号</param>
        /// <param name="aColumnName">完整列名坐标</param>
        /// <param name="aLeft">数据左侧</param>
        /// <param name="aRight">值右侧</param>
        /// <returns></returns>
        public SqlWhere GetWhereBetweenAnd(ESqlConnectionSign aConnectionSign, string aColumnName, DateTime aLeft, DateTime aRight)
        {
            // DateTime bounds are turned into text first: the left one through
            // SqlClauseHelper.FormatDate and the right one through
            // SqlClauseHelper.FormatTimestamp, so each end goes through a different helper.
            object[] mValue = { SqlClauseHelper.FormatDate(aLeft), SqlClauseHelper.FormatTimestamp(aRight) };
            return GetWhere(mTableName, aColumnName, aConnectionSign, ESqlSearchSign.BetweenAnd, mValue);
        }

        /// <summary>
        /// 获取包含IN条件
        /// </summary>
        /// <param name="aConnectionSign">关系符号</param>
        /// <param name="aColumnName">完整列名坐标</param>
        /// <param name="aValue">组</param>
        /// <returns></returns>
        public SqlWhere GetWhereContain(ESqlConnectionSign aConnectionSign, string aColumnName, List<long> aValue)
        {
            // The list is copied to an array for the Contain search. A null list throws
            // NullReferenceException at ToArray. The int and string overloads do the same with
            // their element types.
            return GetWhere(mTableName, aColumnName, aConnectionSign, ESqlSearchSign.Contain, aValue.ToArray());
        }

        /// <summary>
        /// 获取包含IN条件
        /// </summary>
        /// <param name="aConnectionSign">关系符号</param>
        /// <param name="aColumnName">完整列名坐标</param>
        /// <param name="aValue">组</param>
        /// <returns></returns>
        public SqlWhere GetWhereContain(ESqlConnectionSign aConnectionSign, string aColumnName, List<int> aValue)
        {
            return GetWhere(mTableName, aColumnName, aConnectionSign, ESqlSearchSign.Contain, aValue.ToArray());
        }

        /// <summary>
        /// 获取包含IN条件
        /// </summary>
        /// <param name="aConnectionSign">关系符号</param>
        /// <param name="aColumnName">完整列名坐标</param>
        /// <param name="aValue">组</param>
        /// <returns></returns>
        public SqlWhere GetWhereContain(ESqlConnectionSign aConnectionSign, string aColumnName, List<string> aValue)
        {
            return GetWhere(mTableName, aColumnName, aConnectionSign, ESqlSearchSign.Contain, aValue.ToArray());
        }

        /// <summary>
        /// 获取不包含NOT IN条件
        /// </summary>
        /// <param name="aConnectionSign">关系符号</param>
        /// <param name="aColumnName">完整列名坐标</param>
        /// <param name="aValue">组</param>
        /// <returns></returns>
        public SqlWhere GetWhereNotContain(ESqlConnectionSign aConnectionSign, string aColumnName, List<int> aValue)
        {
            return GetWhere(mTableName, aColumnName, aConnectionSign, ESqlSearchSign.NotContain, aValue.ToArray());
        }

        /// <summary>
        /// 获取不包含NOT IN条件
        /// </summary>
        /// <param name="aConnectionSign">关系符号</param>
        /// <param name="aColumnName">完整列名坐标</param>
        /// <param name="aValue">组</param>
        /// <returns></returns>
        public SqlWhere GetWhereNotContain(ESqlConnectionSign aConnectionSign, string aColumnName, List<long> aValue)
        {
            return GetWhere(mTableName, aColumnName, aConnectionSign, ESqlSearchSign.NotContain, aValue.ToArray());
        }

        /// <summary>
        /// 获取不包含NOT IN条件
        /// </summary>
        /// <param name="aConnectionSign">关系符号</param>
        /// <param name="aColumnName">完整列名坐标</param>
        /// <param name="aValue">组</param>
        /// <returns></returns>
        public SqlWhere GetWhereNotContain(ESqlConnectionSign aConnectionSign, string aColumnName, List<string> aValue)
        {
            return GetWhere(mTableName, aColumnName, aConnectionSign, ESqlSearchSign.NotContain, aValue.ToArray());
        }

        /// <summary>
        /// 获取不包含NOT IN条件(子查询)
        /// </summary>
        /// <param name="aConnectionSign">关系符号</param>
        /// <param name="aColumnName">完整列名坐标</param>
        /// <param name="aTag">子查询</param>
        /// <returns></returns>
        public SqlWhere GetWhereNotContain(ESqlConnectionSign aConnectionSign, string aColumnName, string aTag)
        {
            // Subquery form: no value array is given, the flag argument is false, and aTag carries
            // the subquery text.
            return GetWhere(mTableName, aColumnName, aConnectionSign, ESqlSearchSign.NotContain, null, false, aTag);
        }

        /// <summary>
        /// 获取自定义条件
        /// </summary>
        /// <param name="aConnectionSign">关系符号</param>
        /// <param name="aTag">自定义语句</param>
        /// <returns></returns>
        public SqlWhere GetWhereCustom(ESqlConnectionSign aConnectionSign, string aTag)
        {
            // Custom conditions pass an empty column name and no value; aTag holds the condition
            // text.
            return GetWhere(mTableName, "", aConnectionSign, ESqlSearchSign.Custom, null, false, aTag);
        }

        /// <summary>
        /// 获取相似LIKE条件
        /// </summary>
        /// <param name="aConnectionSign">关系符号</param>
        /// <param name="aColumnName">完整列名坐标</param>
        /// <param name="aValue">值</param>
        /// <returns></returns>
        public SqlWhere GetWhereLike(ESqlConnectionSign aConnectionSign, string aColumnName, string aValue)
        {
            // The value is trimmed and wrapped in % on both sides, so " abc " becomes "%abc%" and
            // matches any text containing abc. A null aValue throws NullReferenceException at
            // Trim.
            string mValue = "%" + aValue.Trim() + "%";
            return GetWhere(mTableName, aColumnName, aConnectionSign, ESqlSearchSign.Like, mValue);
        }

        /// <summary>
        /// 获取不存在NOT EXISTS条件
        /// </summary>
        /// <param name="aConnectionSign">关系符号</param>
        /// <param name="aColumnName">完整列名坐标</param>
        /// <param name="aTag">子查询</param>
        /// <returns></returns>
        public SqlWhere GetWhereNotExists(ESqlConnectionSign aConnectionSign, string aColumnName, string aTag)
        {
            // NOT EXISTS uses the same shape as the string form of GetWhereNotContain: no values,
            // the false flag, and aTag as text.
            return GetWhere(mTableName, aColumnName, aConnectionSign, ESqlSearchSign.NotExists, null, false, aTag);
        }

        /// <summary>
        /// 获取不相似NOT LIKE条件
        /// </summary>
        /// <param name="aConnectionSign">关系符号</param>
        /// <param name="aColumnName">完整列名坐标</param>
        /// <param name="aValue">值</param>
        /// <returns></returns>
        public SqlWhere GetWhereNotLike(ESqlConnectionSign aConnectionSign, string aColumnName, string aValue)
        {
            // Applies the same trimming and % wrapping as GetWhereLike, with the NotLike sign.
            string mValue = "%" + aValue.Trim() + "%";
            return GetWhere(mTableName, aColumnName, aConnectionSign, ESqlSearchSign.NotLike, mValue);
        }
        #endregion

        #region Sort
        /// <summary>
        /// 获取排序
        /// </summary>
        /// <param name="aColumnName"></param>
        /// <param name="aOrder"></param>
        /// <returns></returns>
        public SqlSort GetSort(string aColumnName, ESqlOrder aOrder)
        {
            // Qualifies the sort with this table's name through the base GetSort. GetSelectCommand
            // hands such sorts to AppendOrderByClause.
            return GetSort(mTableName, aColumnName, aOrder);
        }
        #endregion

        #region Group
        /// <summary>
        /// 获取通用分组
        /// </summary>
        /// <param name="aColumnName"></param>
        /// <returns></returns>
        public SqlGroup GetGroup(string aColumnName)
        {
            // Qualifies a group column with this table's name in the same way. The result goes to
            // AppendGroupByClause in GetSelectCommand.
            return GetGroup(mTableName, aColumnName);
        }
        #endregion

        #region Column
        /// <summary>
        /// 获取列(本表)
        /// </summary>
        /// <param name="aColumnName">列名</param>
        /// <returns></returns>
        public SqlColumn[] GetColumns(params string[] aColumnName)
        {
            // Returning null for no names makes GetSelectCommand fall back to selecting every
            // column of the table.
            if (aColumnName == null || aColumnName.Length == 0)
            {
                return null;
            }
            List<SqlColumn> mResult = new List<SqlColumn>();
            foreach (string mCol in aColumnName)
            {
                // Each name becomes one SqlColumn tied to this table, in the order given, so the
                // select list keeps that order.
                mResult.Add(GetColumn(mTableName, mCol));
            }
            return mResult.ToArray();
        }
        #endregion

        /// <summary>
        /// 获取参数
        /// </summary>
        /// <param name="aComm">当前命令</param>
        /// <param name="aData">实体</param>
        /// <returns></returns>
        public void SetParameter(DbCommand aComm, Editor.Domain.EditorDB.JW_Account aData)
        {
            // Binds all 36 placeholders used by GetInsertCommand and GetReplaceCommand, each from
            // the matching SqlGet accessor of aData. These names must stay in step with the column
            // lists of those two builders.
            SetParameter(aComm, "@UUID", aData.SqlGetUUID());
            SetParameter(aComm, "@ID", aData.SqlGetID());
            SetParameter(aComm, "@LocalStatus", aData.SqlGetLocalStatus());
            SetParameter(aComm, "@OnlineStatus", aData.SqlGetOnlineStatus());
            SetParameter(aComm, "@ChildStatus", aData.SqlGetChildStatus());
            SetParameter(aComm, "@Tag", aData.SqlGetTag());
            SetParameter(aComm, "@TagBak", aData.SqlGetTagBak());
            SetParameter(aComm, "@Budget", aData.SqlGetBudget());
            SetParameter(aComm, "@BudgetBak", aData.SqlGetBudgetBak());
            SetParameter(aComm, "@BudgetType", aData.SqlGetBudgetType());
            SetParameter(aComm, "@BudgetTypeBak", aData.SqlGetBudgetTypeBak());
            SetParameter(aComm, "@ExcludeIps", aData.SqlGetExcludeIps());
            SetParameter(aComm, "@ExcludeIpsBak", aData.SqlGetExcludeIpsBak());
            SetParameter(aComm, "@Regions", aData.SqlGetRegions());
            SetParameter(aComm, "@RegionsBak", aData.SqlGetRegionsBak());
            SetParameter(aComm, "@IsDynamicTitle", aData.SqlGetIsDynamicTitle());
            SetParameter(aComm, "@IsDynamicTitleBak", aData.SqlGetIsDynamicTitleBak());
            SetParameter(aComm, "@IsDynamicCreative", aData.SqlGetIsDynamicCreative());
            SetParameter(aComm, "@IsDynamicCreativeBak", aData.SqlGetIsDynamicCreativeBak());
            SetParameter(aComm, "@IsDynamicTagSublink", aData.SqlGetIsDynamicTagSublink());
            SetParameter(aComm, "@IsDynamicTagSublinkBak", aData.SqlGetIsDynamicTagSublinkBak());
            SetParameter(aComm, "@IsDynamicHotRedirect", aData.SqlGetIsDynamicHotRedirect());
            SetParameter(aComm, "@IsDynamicHotRedirectBak", aData.SqlGetIsDynamicHotRedirectBak());
            SetParameter(aComm, "@Balance", aData.SqlGetBalance());
            SetParameter(aComm, "@PCBalance", aData.SqlGetPCBalance());
            SetParameter(aComm, "@MobileBalance", aData.SqlGetMobileBalance());
            SetParameter(aComm, "@Name", aData.SqlGetName());
            SetParameter(aComm, "@TotalCost", aData.SqlGetTotalCost());
            SetParameter(aComm, "@TotalPayment", aData.SqlGetTotalPayment());
            SetParameter(aComm, "@OpenDomain", aData.SqlGetOpenDomain());
            SetParameter(aComm, "@Domain", aData.SqlGetDomain());
            SetParameter(aComm, "@BudgetOfflineTime", aData.SqlGetBudgetOfflineTime());
            SetParameter(aComm, "@WeeklyBudget", aData.SqlGetWeeklyBudget());
            SetParameter(aComm, "@UserStat", aData.SqlGetUserStat());
            SetParameter(aComm, "@LastUpdateTime", aData.SqlGetLastUpdateTime());
            SetParameter(aComm, "@UserLevel", aData.SqlGetUserLevel());
        }

        /// <summary>
        /// 获取参数
        /// </summary>
        /// <param name="aComm">当前命令</param>
        /// <param name="aModel">实体</param>
        /// <param name="aColumns"></param>
        /// <returns></returns>
        public void SetParameter(DbCommand aComm, Editor.Domain.EditorDB.JW_Account aModel, params string[] aColumns)
        {
            // Binds only the named columns, for use with GetUpdateCommand and with the
            // placeholders the copy builders leave open. A name that matches no case falls through
            // the switch with nothing bound. A name given twice is handled twice.
            foreach (string mCol in aColumns)
            {
                #region 普通
                #region 唯一列
                // Each case label is a CAccount constant and binds the placeholder spelled '@'
                // plus its column. GetUpdateCommand builds its placeholders from the raw names, so
                // the two line up when the names passed are these constants' values.
                switch (mCol)
                {
                    case Editor.Domain.EditorDB.TableColumn.CAccount.UUID: SetParameter(aComm, "@UUID", aModel.SqlGetUUID()); break;// 统一唯一标识
                    case Editor.Domain.EditorDB.TableColumn.CAccount.ID: SetParameter(aComm, "@ID", aModel.SqlGetID()); break;// ID
                    case Editor.Domain.EditorDB.TableColumn.CAccount.LocalStatus: SetParameter(aComm, "@LocalStatus", aModel.SqlGetLocalStatus()); break;// 本地状态
                    case Editor.Domain.EditorDB.TableColumn.CAccount.OnlineStatus: SetParameter(aComm, "@OnlineStatus", aModel.SqlGetOnlineStatus()); break;// 在线状态
                    case Editor.Domain.EditorDB.TableColumn.CAccount.ChildStatus: SetParameter(aComm, "@ChildStatus", aModel.SqlGetChildStatus()); break;// 子级状态
                    case Editor.Domain.EditorDB.TableColumn.CAccount.Tag: SetParameter(aComm, "@Tag", aModel.SqlGetTag()); break;// 标签
                    case Editor.Domain.EditorDB.TableColumn.CAccount.TagBak: SetParameter(aComm, "@TagBak", aModel.SqlGetTagBak()); break;// 标签备份
                    case Editor.Domain.EditorDB.TableColumn.CAccount.Budget: SetParameter(aComm, "@Budget", aModel.SqlGetBudget()); break;// 预算
                    case Editor.Domain.EditorDB.TableColumn.CAccount.BudgetBak: SetParameter(aComm, "@BudgetBak", aModel.SqlGetBudgetBak()); break;// 预算备份
                    case Editor.Domain.EditorDB.TableColumn.CAccount.BudgetType: SetParameter(aComm, "@BudgetType", aModel.SqlGetBudgetType()); break;// 预算类型
                    case Editor.Domain.EditorDB.TableColumn.CAccount.BudgetTypeBak: SetParameter(aComm, "@BudgetTypeBak", aModel.SqlGetBudgetTypeBak()); break;// 预算类型备份
                    case Editor.Domain.EditorDB.TableColumn.CAccount.ExcludeIps: SetParameter(aComm, "@ExcludeIps", aModel.SqlGetExcludeIps()); break;// 排除IP
                    case Editor.Domain.EditorDB.TableColumn.CAccount.ExcludeIpsBak: SetParameter(aComm, "@ExcludeIpsBak", aModel.SqlGetExcludeIpsBak()); break;// 排除IP备份
                    case Editor.Domain.EditorDB.TableColumn.CAccount.Regions: SetParameter(aComm, "@Regions", aModel.SqlGetRegions()); break;// 地域列表
                    case Editor.Domain.EditorDB.TableColumn.CAccount.RegionsBak: SetParameter(aComm, "@RegionsBak", aModel.SqlGetRegionsBak()); break;// 地域列表备份
                    case Editor.Domain.EditorDB.TableColumn.CAccount.IsDynamicTitle: SetParameter(aComm, "@IsDynamicTitle", aModel.SqlGetIsDynamicTitle()); break;// 标题动态开关
                    case Editor.Domain.EditorDB.TableColumn.CAccount.IsDynamicTitleBak: SetParameter(aComm, "@IsDynamicTitleBak", aModel.SqlGetIsDynamicTitleBak()); break;// 标题动态开关备份
                    case Editor.Domain.EditorDB.TableColumn.CAccount.IsDynamicCreative: SetParameter(aComm, "@IsDynamicCreative", aModel.SqlGetIsDynamicCreative()); break;// 创意动态开关
                    case Editor.Domain.EditorDB.TableColumn.CAccount.IsDynamicCreativeBak: SetParameter(aComm, "@IsDynamicCreativeBak", aModel.SqlGetIsDynamicCreativeBak()); break;// 创意动态开关备份
                    case Editor.Domain.EditorDB.TableColumn.CAccount.IsDynamicTagSublink: SetParameter(aComm, "@IsDynamicTagSublink", aModel.SqlGetIsDynamicTagSublink()); break;// 自定义标签子链动态开关
                    case Editor.Domain.EditorDB.TableColumn.CAccount.IsDynamicTagSublinkBak: SetParameter(aComm, "@IsDynamicTagSublinkBak", aModel.SqlGetIsDynamicTagSublinkBak()); break;// 自定义标签子链动态开关备份
                    case Editor.Domain.EditorDB.TableColumn.CAccount.IsDynamicHotRedirect: SetParameter(aComm, "@IsDynamicHotRedirect", aModel.SqlGetIsDynamicHotRedirect()); break;// 流量热点跳转动态开关
                    case Editor.Domain.EditorDB.TableColumn.CAccount.IsDynamicHotRedirectBak: SetParameter(aComm, "@IsDynamicHotRedirectBak", aModel.SqlGetIsDynamicHotRedirectBak()); break;// 流量热点跳转动态开关备份
                    case Editor.Domain.EditorDB.TableColumn.CAccount.Balance: SetParameter(aComm, "@Balance", aModel.SqlGetBalance()); break;// 账户余额
                    case Editor.Domain.EditorDB.TableColumn.CAccount.PCBalance: SetParameter(aComm, "@PCBalance", aModel.SqlGetPCBalance()); break;// PC的分余额
                    case Editor.Domain.EditorDB.TableColumn.CAccount.MobileBalance: SetParameter(aComm, "@MobileBalance", aModel.SqlGetMobileBalance()); break;// 移动的分余额
                    case Editor.Domain.EditorDB.TableColumn.CAccount.Name: SetParameter(aComm, "@Name", aModel.SqlGetName()); break;// 名称
                    case Editor.Domain.EditorDB.TableColumn.CAccount.TotalCost: SetParameter(aComm, "@TotalCost", aModel.SqlGetTotalCost()); break;// 账户总消费
                    case Editor.Domain.EditorDB.TableColumn.CAccount.TotalPayment: SetParameter(aComm, "@TotalPayment", aModel.SqlGetTotalPayment()); break;// 账户总充值
                    case Editor.Domain.EditorDB.TableColumn.CAccount.OpenDomain: SetParameter(aComm, "@OpenDomain", aModel.SqlGetOpenDomain()); break;// 广告主域名
                    case Editor.Domain.EditorDB.TableColumn.CAccount.Domain: SetParameter(aComm, "@Domain", aModel.SqlGetDomain()); break;// 域名
                    case Editor.Domain.EditorDB.TableColumn.CAccount.BudgetOfflineTime: SetParameter(aComm, "@BudgetOfflineTime", aModel.SqlGetBudgetOfflineTime()); break;// 预算下线时间
                    case Editor.Domain.EditorDB.TableColumn.CAccount.WeeklyBudget: SetParameter(aComm, "@WeeklyBudget", aModel.SqlGetWeeklyBudget()); break;// 周预算
                    case Editor.Domain.EditorDB.TableColumn.CAccount.UserStat: SetParameter(aComm, "@UserStat", aModel.SqlGetUserStat()); break;// 状态，0-正常 1-欠费
                    case Editor.Domain.EditorDB.TableColumn.CAccount.LastUpdateTime: SetParameter(aComm, "@LastUpdateTime", aModel.SqlGetLastUpdateTime()); break;// 状态最后更新时间
                    case Editor.Domain.EditorDB.TableColumn.CAccount.UserLevel: SetParameter(aComm, "@UserLevel", aModel.SqlGetUserLevel()); break;// 账户等级：0-未知 1-A级 2-S级
                }
                #endregion
                #endregion
            }
        }

        /// <summary>
        /// 获取重复判断
        /// </summary>
        /// <param name="aConn">连接对象</param>
        /// <param name="aParentUUID">父级UUID</param>
        /// <returns></returns>
        public DbCommand GetRepeatValidCommand(DbConnection aConn, long aParentUUID)
        {
            return null;
        }

        /// <summary>
        /// 获取冲突判断
        /// </summary>
        /// <param name="aConn">连接对象</param>
        /// <param name="aParentUUID">父级UUID</param>
        /// <returns></returns>
        public DbCommand GetConflictValidCommand(DbConnection aConn, long aParentUUID)
        {
            return null;
        }

        #region union
        /// <summary>
        /// Union selects on this table produce the same statement as GetSelectCommand, with the
        /// same where, sort, group and column arguments.
        /// </summary>
        public DbCommand GetSelectUnionCommand(DbConnection aConn,
                                    List<SqlWhere> aWhere,
                                    List<SqlSort> aSorts,
                                    List<SqlGroup> aGroups,
                                    params SqlColumn[] aColumns)
        {
            return GetSelectCommand(aConn, aWhere, aSorts, aGroups, aColumns);
        }
        #endregion

        #region diff
        public DbCommand GetSelectFullCommand(DbConnection aConn, DateTime aStartDate, DateTime aEndDate,
                                    List<SqlWhere> aWhere,
                                    List<SqlSort> aSorts,
                                    List<SqlGroup> aGroups,
                                    params SqlColumn[] aColumns)
        {
            // Passes aWhere, aSorts, aGroups and aColumns to GetSelectCommand and returns its
            // command.
            return GetSelectCommand(aConn, aWhere, aSorts, aGroups, aColumns);
        }
        #endregion
    }
}
