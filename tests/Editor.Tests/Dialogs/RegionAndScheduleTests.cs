using System.Collections.Generic;
using System.Linq;
using Editor.Domain.Common;
using Editor.Domain.Config;
using Editor.Domain.EditorDB;
using Xunit;

namespace Editor.Tests.Dialogs
{
    /// <summary>
    /// The strings the regions and schedule dialogs write and read (through JsonHelper), as the
    /// plan and the account show them.
    /// </summary>
    public class RegionAndScheduleTests
    {
        [Fact]
        public void Regions_PresetsAndTheListWrittenOnePerLine()
        {
            List<string> lCustom = new List<string> { "北京", "上海" };
            string lValue = JsonHelper.SerializeObject(lCustom);

            MPlan lPlan = new MPlan();
            MAccount lAccount = new MAccount();
            var lShown = new List<string>();
            foreach (string lRegions in new[] { PlanSettings.RegionsDefault, PlanSettings.RegionsExtendKey, lValue, "" })
            {
                lPlan.Regions = lRegions;
                lPlan.SetViewValue();
                lAccount.Regions = lRegions;
                lAccount.SetViewValue();
                lShown.Add(lPlan.VRegions + "/" + lAccount.VRegions);
            }
            Assert.Equal(new[] { "全国/无限制", "全城市/已设地域", "已设地域/已设地域", "未设置/未设置" }, lShown);
        }

        [Fact]
        public void Schedule_SevenDaysOfHours_PresetsRecognised()
        {
            List<PlanScheduleModel> lDays = Enumerable.Range(0, 7).Select(w => new PlanScheduleModel { week = w, hour = Enumerable.Repeat(w >= 1 && w <= 5 ? 1 : 0, 24).ToArray() }).ToList();
            MPlan lPlan = new MPlan { Schedule = JsonHelper.SerializeObject(lDays) };
            lPlan.SetViewValue();
            Assert.Equal(DafaultValueConfig.ScheduleWorkDayHashCode, lPlan.Schedule.GetHashCode());
            Assert.Equal(PlanSettings.VScheduleWorkDay, lPlan.VSchedule);

            lDays[0].hour[9] = 1;
            lPlan.Schedule = JsonHelper.SerializeObject(lDays);
            lPlan.SetViewValue();
            Assert.Equal(PlanSettings.VScheduleCustom, lPlan.VSchedule);

            // No schedule reads as no day (the dialog then checks every hour); a value that is no
            // schedule reads as null (none checked).
            Assert.Empty(JsonHelper.Deserialize<List<PlanScheduleModel>>(""));
            Assert.Null(JsonHelper.Deserialize<List<PlanScheduleModel>>("2468AE"));
        }
    }
}
