/*
 * Group access adds to the shared table builders an insert command, a restore command for rows
 * matching a where list, and a union select that takes the same arguments as the plain select.
 */
using System.Collections.Generic;
using System.Data.Common;
using Editor.DalInterface.Basic;
using Editor.Domain.EditorDB;
using Editor.Domain.SQL.Model;

namespace Editor.DalInterface.EditorDB
{
    /// <summary>
    /// 单元表数据访问; values are bound with SetModelParameter.
    /// </summary>
    public interface IGroup : ITable
    {
        DbCommand GetInsertCommand(DbConnection aConn);
        DbCommand GetRestoreCommand(DbConnection aConn, List<SqlWhere> aWhere);
        DbCommand GetSelectUnionCommand(DbConnection aConn, List<SqlWhere> aWhere, List<SqlSort> aSorts, List<SqlGroup> aGroups, params SqlColumn[] aColumns);
    }
}
