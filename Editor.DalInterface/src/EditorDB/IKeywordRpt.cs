/*
 * Keyword report access adds only a between-and condition on a named column between two times to
 * the shared members.
 */
using System;
using Editor.DalInterface.Basic;
using Editor.Domain.SQL.Enum;
using Editor.Domain.SQL.Model;

namespace Editor.DalInterface.EditorDB
{
    /// <summary>
    /// 关键词报告表数据访问
    /// </summary>
    public interface IKeywordRpt : IBasic
    {
        SqlWhere GetWhereBetweenAnd(ESqlConnectionSign aConnectionSign, string aColumnName, DateTime aLeft, DateTime aRight);
    }
}
