using SDK = Privonex.MainSDK;
using Log = log4net;
using Pro.Common;

namespace Editor.Domain.EditorDB.TableColumn
{
    /// <summary>
    /// Column names for the daily account report table. There is one row per account, ReportDate
    /// and DeviceType, with ID as the account id. Only raw counters and derived ratios are kept
    /// here, so there are no UUID or Bak columns. The constant values must match the stored column
    /// names exactly, because callers build queries from them. Report tables for plans, groups,
    /// ideas and keywords use the same names.
    /// </summary>
    public class CAccountRpt
    {
        /// <summary>
        /// 推广账户id
        /// </summary>
        public const string ID = "ID";

        /// <summary>
        /// 点击量
        /// </summary>
        public const string Click = "Click";

        /// <summary>
        /// 花费
        /// </summary>
        public const string Cost = "Cost";

        /// <summary>
        /// 展现量
        /// </summary>
        public const string Impression = "Impression";

        /// <summary>
        /// 平均点击价格
        /// </summary>
        public const string Cpc = "Cpc";

        /// <summary>
        /// 点击率
        /// </summary>
        public const string Ctr = "Ctr";

        /// <summary>
        /// 千次展示费用
        /// </summary>
        public const string Cpm = "Cpm";

        /// <summary>
        /// 日期
        /// </summary>
        public const string ReportDate = "ReportDate";

        /// <summary>
        /// 设备类型
        /// </summary>
        public const string DeviceType = "DeviceType";

        /// <summary>
        /// 最后一次更新的时间,固定长度19
        /// </summary>
        public const string LastUpdateTime = "LastUpdateTime";
    }
}
