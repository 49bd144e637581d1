using SDK = Privonex.MainSDK;
using Log = log4net;
using Pro.Common;

namespace Editor.Domain.EditorDB.TableColumn
{
    /// <summary>
    /// Column names for the daily keyword report table. There is one row per keyword id, ReportDate
    /// and DeviceType. Alongside the shared report columns, this table alone adds AvgPosition and
    /// MobileAvgPosition, so code that handles all report tables alike must allow for these two
    /// extra columns. Report rows are never edited locally, so there are no Bak columns. The values
    /// must equal the stored column names.
    /// </summary>
    public class CKeywordRpt
    {
        /// <summary>
        /// 推广关键词id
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
        /// PC端平均排名	
        /// </summary>
        public const string AvgPosition = "AvgPosition";

        /// <summary>
        /// 移动设备平均排名
        /// </summary>
        public const string MobileAvgPosition = "MobileAvgPosition";

        /// <summary>
        /// 最后一次更新的时间,固定长度19
        /// </summary>
        public const string LastUpdateTime = "LastUpdateTime";
    }
}
