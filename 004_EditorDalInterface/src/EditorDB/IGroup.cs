using System.Collections.Generic;
using System.Data.Common;
using Editor.DalInterface.Basic;
using Editor.Domain.EditorDB;
using Editor.Domain.SQL.Model;

namespace Editor.DalInterface.EditorDB
{
    /// <summary>
    /// 单元表数据访问. The parameter names of both SetParameter overloads and the repeat check's
    /// SQL are hidden strings; values are bound with SetModelParameter.
    /// </summary>
    public interface IGroup : ITable
    {
        DbCommand GetInsertCommand(DbConnection aConn);
        DbCommand GetRestoreCommand(DbConnection aConn, List<SqlWhere> aWhere);
        DbCommand GetCopyCommand(DbConnection aConn, long aSUUID, long aPlanUUID, long aPlanID, long aUUID);
        void SetParameter(DbCommand aComm, JW_Group aData);
        void SetParameter(DbCommand aComm, JW_Group aModel, params string[] aColumns);
        DbCommand GetRepeatValidCommand(DbConnection aConn, long aParentUUID);
        DbCommand GetConflictValidCommand(DbConnection aConn, long aParentUUID);
        DbCommand GetSelectUnionCommand(DbConnection aConn, List<SqlWhere> aWhere, List<SqlSort> aSorts, List<SqlGroup> aGroups, params SqlColumn[] aColumns);
    }
}
