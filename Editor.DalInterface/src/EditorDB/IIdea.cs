/*
 * Idea access adds an insert command, the largest value of a named column, and a restore command
 * for matching rows to the shared table builders.
 */
using System.Collections.Generic;
using System.Data.Common;
using Editor.DalInterface.Basic;
using Editor.Domain.SQL.Model;

namespace Editor.DalInterface.EditorDB
{
    /// <summary>
    /// 创意表数据访问
    /// </summary>
    public interface IIdea : ITable
    {
        DbCommand GetInsertCommand(DbConnection aConn);
        long GetMax(DbConnection aConn, string aColumn);
        DbCommand GetRestoreCommand(DbConnection aConn, List<SqlWhere> aWhere);
    }
}
