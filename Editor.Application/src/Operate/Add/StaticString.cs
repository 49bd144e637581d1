using Editor.Domain.Config;

namespace Editor.Application.Operate.Add
{
    /// <summary>
    /// Labels of the schedule and region buttons, as the plan panel shows them.
    /// </summary>
    public static class StaticString
    {
        public const string ButtonScheduleAll = "投放时间段[全天]";
        public const string ButtonScheduleWorkDay = "投放时间段[工作日]";
        public const string ButtonScheduleWeekend = "投放时间段[休息日]";
        public const string ButtonScheduleNone = "投放时间段[全天]";
        public const string ButtonScheduleCustom = "投放时间段(点击编辑)";
        public const string ButtonNoButtonSchedule = "投放时间段[全天]";
        public const string ButtonRegionsAll = "投放地域[全国]";
        public const string ButtonRegionsOnlyProvinceMunicipalities = "投放地域[全城市]";
        public const string ButtonRegionsCustom = "投放地域(点击编辑)";
        public const string ButtonNoButtonRegions = "投放地域(未设置,建议编辑)";
    }

    /// <summary>
    /// The two preset region values a plan's Regions column holds.
    /// </summary>
    public static class ButtonRegionsDefault
    {
        public static readonly string Nationwide = PlanSettings.RegionsDefault;
        public static readonly string ProvinceMunicipalities = PlanSettings.RegionsExtendKey;
    }
}
