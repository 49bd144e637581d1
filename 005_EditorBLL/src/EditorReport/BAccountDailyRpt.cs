using System.Collections.Generic;
using System.Data.Common;
using Editor.BLL.Factory;
using Editor.Domain.EditorReport;
using Editor.Domain.SQL.Model;

namespace Editor.BLL.EditorReport
{
    /// <summary>
    /// 账户日报业务 (报告库)
    /// </summary>
    public static class BAccountDailyRpt
    {
        /// <summary>
        /// 获取账户日报: the rows of the report database aConn that meet aWhere.
        /// </summary>
        public static List<MAccountDailyRpt> GetList(DbConnection aConn, List<SqlWhere> aWhere)
        {
            return DalFactory.EditorReport.AccountDailyRpt.GetList<MAccountDailyRpt>(DalFactory.EditorReport.AccountDailyRpt.GetSelectCommand(aConn, aWhere, null, null));
        }
    }
}
