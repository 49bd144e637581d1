/*
 * Negative-word access extends only the shared members, not the table builders, so it has no
 * update or restore. It offers insert, select, an equality condition and a column's largest value.
 */
using System.Collections.Generic;
using System.Data.Common;
using Editor.DalInterface.Basic;
using Editor.Domain.SQL.Enum;
using Editor.Domain.SQL.Model;

namespace Editor.DalInterface.EditorDB
{
    /// <summary>
    /// 否定关键词表数据访问
    /// </summary>
    public interface INegativeWord : IBasic
    {
        DbCommand GetInsertCommand(DbConnection aConn);
        DbCommand GetSelectCommand(DbConnection aConn, List<SqlWhere> aWhere, List<SqlSort> aSorts, List<SqlGroup> aGroups, params SqlColumn[] aColumns);
        SqlWhere GetWhereEqual(ESqlConnectionSign aConnectionSign, string aColumnName, object aValue);
        long GetMax(DbConnection aConn, string aColumn);
    }
}
