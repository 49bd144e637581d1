/*
 * Gives the plan report table a date-range condition built on JW_PlanRpt.TableName through
 * DBasic's generic GetWhere.
 */
using System;
using Editor.Domain.EditorDB;
using Editor.Domain.SQL.Enum;
using Editor.Domain.SQL.Model;
using Editor.DalInterface.Basic;
using Editor.DalInterface.EditorDB;
using Editor.DalSQLite.Basic;
using SqlClauses;

namespace Editor.DalSQLite.EditorDB
{
    /// <summary>
    /// 计划报告表数据访问 (JW_PlanRpt)
    /// </summary>
    public class DPlanRpt : DBasic, IPlanRpt, IBasic
    {
        /// <summary>
        /// The bounds are formatted differently. aLeft goes through FormatDate and aRight through
        /// FormatTimestamp, in that order, as the two BetweenAnd values.
        /// </summary>
        public SqlWhere GetWhereBetweenAnd(ESqlConnectionSign aConnectionSign, string aColumnName, DateTime aLeft, DateTime aRight) { return GetWhere(JW_PlanRpt.TableName, aColumnName, aConnectionSign, ESqlSearchSign.BetweenAnd, new object[] { SqlClauseHelper.FormatDate(aLeft), SqlClauseHelper.FormatTimestamp(aRight) }); }
    }
}
