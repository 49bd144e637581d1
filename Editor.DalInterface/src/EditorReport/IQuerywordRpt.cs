/*
 * Search-word report access, on the report database, adds a select builder and a between-and time
 * condition on a named column to the shared members.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using Editor.DalInterface.Basic;
using Editor.Domain.SQL.Enum;
using Editor.Domain.SQL.Model;

namespace Editor.DalInterface.EditorReport
{
    /// <summary>
    /// 搜索词报表数据访问(报告库)
    /// </summary>
    public interface IQuerywordRpt : IBasic
    {
        DbCommand GetSelectCommand(DbConnection aConn, List<SqlWhere> aWhere, List<SqlSort> aSorts, List<SqlGroup> aGroups, params SqlColumn[] aColumns);
        SqlWhere GetWhereBetweenAnd(ESqlConnectionSign aConnectionSign, string aColumnName, DateTime aLeft, DateTime aRight);
    }
}
