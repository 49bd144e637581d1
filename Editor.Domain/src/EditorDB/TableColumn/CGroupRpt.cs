using SDK = Privonex.MainSDK;
using Log = log4net;
using Pro.Common;

namespace Editor.Domain.EditorDB.TableColumn
{
    /// <summary>
    /// Column names for the daily ad group report table. There is one row per group id, ReportDate
    /// and DeviceType. The table keeps no UUID and no Bak columns, because report rows are not
    /// edited locally. The values must match the stored column names, since queries are built from
    /// these constants. The names are the same as in the other report tables.
    /// </summary>
    public class CGroupRpt
    {
        /// <summary>
        /// 推广组id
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
