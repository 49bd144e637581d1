/*
 * Account access adds an insert command, a restore command for rows matching a where list, and two
 * ways to bind an account entity's values to a command: all of them or chosen columns.
 */
using System.Collections.Generic;
using System.Data.Common;
using Editor.DalInterface.Basic;
using Editor.Domain.EditorDB;
using Editor.Domain.SQL.Model;

namespace Editor.DalInterface.EditorDB
{
    /// <summary>
    /// 账户表数据访问
    /// </summary>
    public interface IAccount : ITable
    {
        DbCommand GetInsertCommand(DbConnection aConn);
        DbCommand GetRestoreCommand(DbConnection aConn, List<SqlWhere> aWhere);
        void SetParameter(DbCommand aComm, JW_Account aData);
        void SetParameter(DbCommand aComm, JW_Account aModel, params string[] aColumns);
    }
}
