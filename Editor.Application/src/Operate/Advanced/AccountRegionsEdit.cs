using System.Windows;

namespace Editor.Application.Operate.Advanced
{
    /// <summary>
    /// 账户投放地域: the plan's regions dialog without the 全城市 preset; its 全国 value is the
    /// account's no-region-filter value (DafaultValueConfig.NoRegionFilterString).
    /// </summary>
    public class AccountRegionsEdit : PlanRegionsEdit
    {
        public AccountRegionsEdit(string aRegions)
            : base(null, aRegions)
        {
            this.RadioButton_Nationwide.Content = "无限制";
            this.RadioButton_City.Visibility = Visibility.Collapsed;
        }
    }
}
