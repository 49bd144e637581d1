using System.Collections.Generic;
using System.Data.Common;
using Editor.DalInterface.Basic;
using Editor.Domain.EditorDB;
using Editor.Domain.SQL.Model;

namespace Editor.DalInterface.EditorDB
{
    /// <summary>
    /// 关键词表数据访问; a new keyword row is written with GetAddCommand and SetModelParameter,
    /// a restore goes through GetRestoreBakCommand.
    /// </summary>
    public interface IKeyword : ITable
    {
        DbCommand GetAddCommand(DbConnection aConn);
        DbCommand GetRestoreBakCommand(DbConnection aConn, List<SqlWhere> aWhere);
        void SetParameter(DbCommand aComm, JW_Keyword aModel, params string[] aColumns);
    }
}
