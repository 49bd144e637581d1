/*
 * Holds the display texts and numeric format strings used for report figures, plan properties,
 * regions, schedules and bid ratios. The fields are static and not readonly, so any code can
 * change them for the whole process.
 */
namespace Editor.Domain.Config
{
    /// <summary>
    /// Display texts and formats of the plan grid (the group grid writes the same ones in place).
    /// </summary>
    public static class PlanSettings
    {
        #region 报表
        /// <summary>
        /// F2 is the standard fixed-point format with two decimals, e.g. 12.345 formats as 12.35.
        /// </summary>
        public static string VRCostDefaultFormat = "F2";
        public static string VRCpcDefaultFormat = "F2";
        public static string VRCtrDefault = "0%";
        public static string VRCtrBelow = "<0.01%";
        /// <summary>
        /// Click rates also keep two decimals; VRCtrSign is a separate percent text.
        /// </summary>
        public static string VRCtrSubFormat = "F2";
        public static string VRCtrSign = "%";
        #endregion

        #region 属性
        public static string VNegativeWordDefault = "";
        /// <summary>
        /// Holds spaces and a full-width comma, used as it stands.
        /// </summary>
        public static string VNegativeWordSeperator = " 词组 ，";
        public static string VBudgetDefault = "无限制";
        public static string VExcludeIpsDefault = "无限制";
        public static string VExcludeIpsSign = "个特征";
        #endregion

        #region 地域
        /// <summary>
        /// Stored text in JSON array form rather than a display text.
        /// DafaultValueConfig.NoRegionFilterString takes its value once at type initialization, so
        /// assigning RegionsDefault later does not change that copy.
        /// </summary>
        public static string RegionsDefault = @"[""全部地域-默认省份""]";
        public static string VRegionsDefault = "全国";
        public static string RegionsExtendKey = @"[""全部地域-默认城市""]";
        public static string VRegionsExtend = "全城市";
        public static string VRegionsNone = "未设置";
        public static string VRegionsCustom = "已设地域";
        #endregion

        #region 时段
        /// <summary>
        /// VScheduleNone and VScheduleAll are the same text, so no schedule and the every-day
        /// preset display alike.
        /// </summary>
        public static string VScheduleNone = "全天";
        public static string VScheduleWorkDay = "工作日";
        public static string VScheduleWeekend = "休息日";
        public static string VScheduleAll = "全天";
        public static string VScheduleCustom = "自定义";
        #endregion

        #region 出价比例
        /// <summary>
        /// N2 adds group separators as well as two decimals, e.g. 1234.5 gives 1,234.50 under a
        /// culture that groups with commas.
        /// </summary>
        public static string VPriceRatioSignFormat = "N2";
        public static string VRatioDefault = "N/A";
        #endregion
    }
}
