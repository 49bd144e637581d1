using SDK = Privonex.MainSDK;
using Log = log4net;
using Pro.Common;

namespace Editor.Domain.EditorDB.TableColumn
{
    /// <summary>
    /// Column names for the report log table. There is one row per ReportDate, and Status packs
    /// three boolean flags into a single column.
    /// </summary>
    public class CLogRpt
    {
        /// <summary>
        /// 日期
        /// </summary>
        public const string ReportDate = "ReportDate";

        /// <summary>
        /// 对应 rptlib.GlobalElements.LogRpt 中的3个bool类型
        /// </summary>
        public const string Status = "Status";
    }
}
