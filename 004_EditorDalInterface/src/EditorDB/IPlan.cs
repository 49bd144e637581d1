using System;
using System.Collections.Generic;
using System.Data.Common;
using Editor.DalInterface.Basic;
using Editor.Domain.EditorDB;
using Editor.Domain.SQL.Enum;
using Editor.Domain.SQL.Model;

namespace Editor.DalInterface.EditorDB
{
    /// <summary>
    /// 计划表数据访问. GetInsertCommand, GetReplaceCommand, SetParameter(aComm, aData),
    /// GetSelectFullCommand and GetUploadUpdateChildIDCommand build another program's SQL; a new
    /// plan row is written with GetAddCommand and SetModelParameter.
    /// </summary>
    public interface IPlan : ITable
    {
        DbCommand GetInsertCommand(DbConnection aConn);
        DbCommand GetReplaceCommand(DbConnection aConn);
        DbCommand GetAddCommand(DbConnection aConn);
        long GetMax(DbConnection aConn, string aColumn);
        SqlWhere GetWhereNotEqual(ESqlConnectionSign aConnectionSign, string aColumnName, object aValue);
        DbCommand GetRestoreCommand(DbConnection aConn, List<SqlWhere> aWhere);
        DbCommand GetUploadAddCommand(DbConnection aConn, long aUuid, long aID);
        DbCommand GetUploadUpdateCommand(DbConnection aConn, long aUuid);
        DbCommand GetUploadUpdateChildIDCommand(DbConnection aConn, long aUuid, long aID);
        void SetParameter(DbCommand aComm, JW_Plan aData);
        void SetParameter(DbCommand aComm, JW_Plan aModel, params string[] aColumns);
        DbCommand GetRepeatValidCommand(DbConnection aConn);
        DbCommand GetConflictValidCommand(DbConnection aConn, long aParentUUID);
        DbCommand GetSelectUnionCommand(DbConnection aConn, List<SqlWhere> aWhere, List<SqlSort> aSorts, List<SqlGroup> aGroups, params SqlColumn[] aColumns);
        DbCommand GetSelectFullCommand(DbConnection aConn, DateTime aStartDate, DateTime aEndDate, List<SqlWhere> aWhere, List<SqlSort> aSorts, List<SqlGroup> aGroups, params SqlColumn[] aColumns);
    }
}
