using Editor.Domain.Common;
using System;
using System.Collections.Generic;

namespace Editor.Domain.Config
{
    /// <summary>
    /// 默认值配置: display formats, markers and the schedule presets of the grid.
    /// </summary>
    public static class DafaultValueConfig
    {
        /// <summary>
        /// 更新时间的显示格式 (19 characters).
        /// </summary>
        public static string UpdateTimeFormat = "yyyy-MM-dd HH:mm:ss";

        /// <summary>
        /// Regions value meaning every region (no region filter).
        /// </summary>
        public static string NoRegionFilterString = PlanSettings.RegionsDefault;

        /// <summary>
        /// Whether the grid shows the local error cell and tag.
        /// </summary>
        public static bool HandleWrongVisibility = true;

        /// <summary>
        /// Set while rows are being loaded: display texts are not rebuilt meanwhile.
        /// </summary>
        public static bool LoadSRV = false;

        /// <summary>
        /// Hash codes (string.GetHashCode, so of this process) of the schedule presets. A schedule
        /// is the JSON list of seven PlanScheduleModel, week 0 (Sunday) to 6, hour[h] = 1 for each
        /// hour the plan runs; no schedule ("") runs all day.
        /// </summary>
        public static readonly int ScheduleNoneHashCode = "".GetHashCode();
        public static readonly int ScheduleAllHashCode = SchedulePreset(0, 1, 2, 3, 4, 5, 6).GetHashCode();
        public static readonly int ScheduleWorkDayHashCode = SchedulePreset(1, 2, 3, 4, 5).GetHashCode();
        public static readonly int ScheduleWeekendHashCode = SchedulePreset(0, 6).GetHashCode();

        /// <summary>
        /// The schedule text of whole days aWeekDays.
        /// </summary>
        private static string SchedulePreset(params int[] aWeekDays)
        {
            List<PlanScheduleModel> days = new List<PlanScheduleModel>();
            for (int week = 0; week < 7; week++)
            {
                PlanScheduleModel day = new PlanScheduleModel { week = week };
                if (Array.IndexOf(aWeekDays, week) >= 0)
                {
                    for (int hour = 0; hour < 24; hour++)
                    {
                        day.hour[hour] = 1;
                    }
                }
                days.Add(day);
            }
            return JsonHelper.SerializeObject(days);
        }
    }
}
