/*
 * Builds, but does not run, an SQLite command that copies one group row into a new row under
 * another plan. The source row is chosen by aSUUID and the copy gets aUUID plus the given plan
 * UUID and plan ID. Its state fields are reset, its version and sort are set to 1 and it takes the
 * current time. Its EditorHash, WhiteHash, WhiteState and WhiteStyle columns are read from the
 * source row. The caller gets the command bound to aConn and must execute and dispose of it.
 */
using Pro.Common;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.Text;
using System.Runtime.CompilerServices;
using Editor.Domain.EditorDB;
using Editor.Domain.CommEnum;

namespace Editor.DalSQLite.EditorDB
{
    public partial class DGroup : Basic.DBasic, Editor.DalInterface.EditorDB.IGroup
    {
        /// <summary>
        /// The numbered comments pair each target column with its value in the SELECT list, so both
        /// lists must keep the same order and length; a new column has to go in at the same
        /// position in both.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DbCommand GetCopyCommand(DbConnection aConn, long aSUUID, long aPlanUUID, long aPlanID, long aUUID)
        {
            StringBuilder lSBSql = new StringBuilder();
            List<SQLiteParameter> lDBParams = new List<SQLiteParameter>();
            lSBSql.Append("INSERT INTO " + JW_Group.TableName + "(");
            lSBSql.Append("UUID,");                    // 0
            lSBSql.Append("GroupID,");                 // 1
            lSBSql.Append("PlanUUID,");                // 2
            lSBSql.Append("PlanID,");                  // 3
            lSBSql.Append("OnlineStatus,");            // 4
            lSBSql.Append("ShareState,");              // 5
            lSBSql.Append("EndState,");                // 6
            lSBSql.Append("DataState,");               // 7
            lSBSql.Append("Version,");                 // 8
            lSBSql.Append("CreateTime,");              // 9
            lSBSql.Append("Sort,");                    // 10
            lSBSql.Append("EditorHash,");              // 11
            lSBSql.Append("WhiteHash,");               // 12
            lSBSql.Append("WhiteState,");              // 13
            lSBSql.Append("WhiteStyle");               // 14
            lSBSql.Append(") ");
            // INSERT with SELECT rather than VALUES lets the unparameterised columns come straight
            // from the source row; if no row has UUID aSUUID, the SELECT yields nothing and the
            // command inserts zero rows.
            lSBSql.Append("SELECT ");
            lSBSql.Append("@UUID,");                   // 0
            // The copy's GroupID is the source row's Obj_ID_Serial, so every copy made from one
            // source shares that serial as its GroupID.
            lSBSql.Append("(SELECT Obj_ID_Serial FROM " + JW_Group.TableName + " WHERE UUID=" + aSUUID + "),"); // 1
            lSBSql.Append("@PlanUUID,");               // 2
            lSBSql.Append("@PlanID,");                 // 3
            lSBSql.Append("@OnlineStatus,");           // 4
            lSBSql.Append("@ShareState,");             // 5
            lSBSql.Append("@EndState,");               // 6
            lSBSql.Append("@DataState,");              // 7
            lSBSql.Append("@Version,");                // 8
            lSBSql.Append("@CreateTime,");             // 9
            lSBSql.Append("@Sort,");                   // 10
            lSBSql.Append("EditorHash,");              // 11
            lSBSql.Append("WhiteHash,");               // 12
            lSBSql.Append("WhiteState,");              // 13
            lSBSql.Append("WhiteStyle");               // 14
            lSBSql.Append(" FROM " + JW_Group.TableName + " WHERE UUID=");
            // aSUUID is a long written into the text as a plain number, here and in the GroupID
            // subquery, rather than bound as a parameter.
            lSBSql.Append(aSUUID);
            // Parameter names must match the @ placeholders in the SELECT list exactly for their
            // values to bind.
            lDBParams.Add(new SQLiteParameter() { ParameterName = "@UUID", Value = aUUID });
            lDBParams.Add(new SQLiteParameter() { ParameterName = "@Obj_ID_Serial", Value = 0L });
            lDBParams.Add(new SQLiteParameter() { ParameterName = "@PlanUUID", Value = aPlanUUID });
            lDBParams.Add(new SQLiteParameter() { ParameterName = "@PlanID", Value = aPlanID });
            lDBParams.Add(new SQLiteParameter() { ParameterName = "@OnlineStatus", Value = 0 }); // OLD_INSERT: another program's status, not an EOnlineStatus member
            lDBParams.Add(new SQLiteParameter() { ParameterName = "@ShareState", Value = 0 });
            lDBParams.Add(new SQLiteParameter() { ParameterName = "@EndState", Value = 0 });
            lDBParams.Add(new SQLiteParameter() { ParameterName = "@DataState", Value = 0 });
            // The copy always starts at version 1, whatever version the source row has.
            lDBParams.Add(new SQLiteParameter() { ParameterName = "@Version", Value = 1 });
            lDBParams.Add(new SQLiteParameter() { ParameterName = "@LocalVersion", Value = 1 });
            // The time is taken when the command is built, not when it is executed.
            lDBParams.Add(new SQLiteParameter() { ParameterName = "@CreateTime", Value = MyTools.CurrentDateTime() });
            lDBParams.Add(new SQLiteParameter() { ParameterName = "@Sort", Value = 1 });
            // Only the connection is set here; any transaction has to be attached by the caller
            // before executing.
            DbCommand lCmd = new SQLiteCommand();
            lCmd.Connection = aConn;
            lCmd.CommandText = lSBSql.ToString();
            lCmd.Parameters.AddRange(lDBParams.ToArray());
            return lCmd;
        }
    }
}
