/*
 * Plan access adds an add command, a column's largest value, a not-equal condition, restore and
 * binding of a plan entity's chosen columns to the shared table builders.
 */
using System.Collections.Generic;
using System.Data.Common;
using Editor.DalInterface.Basic;
using Editor.Domain.EditorDB;
using Editor.Domain.SQL.Enum;
using Editor.Domain.SQL.Model;

namespace Editor.DalInterface.EditorDB
{
    /// <summary>
    /// 计划表数据访问; a new plan row is written with GetAddCommand and SetModelParameter.
    /// </summary>
    public interface IPlan : ITable
    {
        DbCommand GetAddCommand(DbConnection aConn);
        long GetMax(DbConnection aConn, string aColumn);
        SqlWhere GetWhereNotEqual(ESqlConnectionSign aConnectionSign, string aColumnName, object aValue);
        DbCommand GetRestoreCommand(DbConnection aConn, List<SqlWhere> aWhere);
        /// <summary>
        /// The add form of the upload command takes an ID beside the row's UUID. The update form
        /// below takes only the UUID.
        /// </summary>
        DbCommand GetUploadAddCommand(DbConnection aConn, long aUuid, long aID);
        DbCommand GetUploadUpdateCommand(DbConnection aConn, long aUuid);
        void SetParameter(DbCommand aComm, JW_Plan aModel, params string[] aColumns);
    }
}
