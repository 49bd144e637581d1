/*
 * Builds, but does not run, a SQLite command that copies keyword rows within the keyword table. It
 * copies every row whose SUUID equals the source value with INSERT ... SELECT. Each copy keeps its
 * Name, RealKeyStr, CharOrUIKind, Postion and Remark, while its key, plan, group, status and time
 * columns take values bound as parameters. The returned command is tied to the given connection,
 * and the caller must execute it.
 */
using Editor.Domain.EditorDB;
using Editor.DalInterface.EditorDB;
using Editor.DalSQLite.Basic;
using Pro.Common;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using Editor.Domain.CommEnum;

namespace Editor.DalSQLite.EditorDB
{
    /// <summary>
    /// 关键字
    /// </summary>
    public partial class DKeyword : DBasic, IKeyword
    {
        /// <summary>
        /// 拷贝一条记录数据
        /// </summary>
        /// <param name="aConn">数据源</param>
        /// <param name="aSUUID">源数据SUUID</param>
        /// <param name="aPlanUUID">拷贝到板块的计划行UUID</param>
        /// <param name="aPlanID">拷贝到板块的计划ID</param>
        /// <param name="aGroupUUID">拷贝到板块的组UUID</param>
        /// <param name="aGroupID">拷贝到板块的板块组ID</param>
        /// <param name="aUUID">数据UUID</param>
        /// <returns>返回操作Command</returns>
        /// <remarks>
        /// 1、该方法由公共方法CopyVideo调用
        /// </remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DbCommand GetCopyCommand(DbConnection aConn, long aSUUID,
            long aPlanUUID, long aPlanID, long aGroupUUID, long aGroupID, long aUUID)
        {
            StringBuilder lSql = new StringBuilder();  //结果SQL

            List<SQLiteParameter> lParameters = new List<SQLiteParameter>(); //参数集

            // The column list here and the SELECT list below must keep the same order and count,
            // 17 columns each, because SQLite pairs inserted values with columns by position, not
            // by name.
            lSql.Append("Insert into " + JW_Keyword.TableName);  //表名    
            lSql.Append("(");
            lSql.Append("UUID,");
            lSql.Append("SUUID,");
            lSql.Append("PlanUUID,");
            lSql.Append("PlanID,");
            lSql.Append("GroupUUID,");
            lSql.Append("GroupID,");
            lSql.Append("Name,");
            lSql.Append("RealKeyStr,");
            lSql.Append("CharOrUIKind,");
            lSql.Append("Postion,");
            lSql.Append("Remark,");
            lSql.Append("ID,");
            lSql.Append("ChangedCount,");
            lSql.Append("OnlineStatus,");

            lSql.Append("ShowInTable,");
            lSql.Append("NeedThrowOut,");
            lSql.Append("WhenChangedTime");
            lSql.Append(" )"); 

            // Each ? is an anonymous placeholder, and the word after it is only a result alias.
            // Values therefore bind by position: the 12 markers take the 12 parameters in the
            // order they are added below.
            lSql.Append("Select ");
            lSql.Append("? UUIDAlias,");   //aNewUUID
            lSql.Append("? SUUIDAlias,");   //0
            lSql.Append("? PlanUUIDAlias,");   //aPlanUUID
            lSql.Append("? PlanIDAlias,");   //aPlanID
            lSql.Append("? GroupUUIDAlias,");   //aGroupUUIDAlias
            lSql.Append("? GroupIDAlias,");  //aGroupIDAlias
            lSql.Append("Name,");
            lSql.Append("RealKeyStr,");
            lSql.Append("CharOrUIKind,");
            lSql.Append("Postion,");
            lSql.Append("Remark,");
            lSql.Append("? IDAlias,");   //0
            lSql.Append("? ChangedCountAlias, ");    //0
            lSql.Append("? OnlineStatusAlias,");    //0
            lSql.Append("? ShowInTableAlias,"); //true
            lSql.Append("? NeedThrowOutAlias, "); //true
            // This is the last select item. The WHERE clause that follows copies every row whose
            // SUUID equals aSUUID, and each copy gets the same new UUID. When no row matches, the
            // insert adds no rows.
            lSql.Append("?WhenChangedTimeAlias ");
            //参数 只插入自己的记录            
            lSql.Append(" From " + JW_Keyword.TableName + " Where " + JW_Keyword.TableName + ".SUUID=" + aSUUID);
            lSql.Append(" ");


            lParameters.Add(new SQLiteParameter() { ParameterName = "UUIDAlias", Value = aUUID }); //aNewUUID 以下均是遵循旧数据不变的原则 
            // The copy gets SUUID 0 rather than aSUUID, so a later copy from the same source value
            // will not match it, unless that value is 0.
            lParameters.Add(new SQLiteParameter() { ParameterName = "SUUIDAlias", Value = 0L });
            lParameters.Add(new SQLiteParameter() { ParameterName = "PlanUUIDAlias", Value = aPlanUUID });
            lParameters.Add(new SQLiteParameter() { ParameterName = "PlanIDAlias", Value = aPlanID });
            lParameters.Add(new SQLiteParameter() { ParameterName = "GroupUUIDAlias", Value = aGroupUUID });
            lParameters.Add(new SQLiteParameter() { ParameterName = "GroupIDAlias", Value = aGroupID });           
            lParameters.Add(new SQLiteParameter() { ParameterName = "IDAlias", Value = 0 });
            lParameters.Add(new SQLiteParameter() { ParameterName = "ChangedCountAlias", Value = 0 });
            lParameters.Add(new SQLiteParameter() { ParameterName = "OnlineStatusAlias", Value = 0 }); // 低速不在线: another program's status, not an EOnlineStatus member
            // ShowInTable and NeedThrowOut are bound as 1, the integer form of true in SQLite,
            // which matches the true noted in the SELECT list.
            lParameters.Add(new SQLiteParameter() { ParameterName = "ShowInTableAlias", Value = 1 });
            lParameters.Add(new SQLiteParameter() { ParameterName = "NeedThrowOutAlias", Value = 1 });
            // The change time is read once, when the command is built, not when it runs, so every
            // later execution of this command reuses that value.
            lParameters.Add(new SQLiteParameter() { ParameterName = "WhenChangedTimeAlias", Value = MyTools.CurrentDateTime() });
            #region 加入到Command
            // A SQLiteCommand is created directly, so aConn is expected to be a SQLite connection.
            DbCommand lCommand = new SQLiteCommand();
            lCommand.Connection = aConn;  //数据源
            lCommand.CommandText = lSql.ToString();  //SQL语句
            lCommand.Parameters.AddRange(lParameters.ToArray());  //参数集
            #endregion

            return lCommand;  //以Command返回
        }
    }
}
