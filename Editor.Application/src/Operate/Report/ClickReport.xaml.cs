using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using Editor.BLL.EditorReport;
using Editor.BLL.Factory;
using Editor.Domain;
using Editor.Domain.CommEnum;
using Editor.Domain.Common;
using Editor.Domain.Common.Report;

namespace Editor.Application.Operate.Report
{
    /// <summary>
    /// 每日点击: the account's impressions, clicks and click rate (in percent) per day.
    /// </summary>
    public partial class ClickReport : UserControl
    {
        public ClickReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 加载数据源: the account daily report of the range and device, summed per day.
        /// </summary>
        public void LoadDataSource(DBKey aReportKey, DateTime aStartDate, DateTime aEndDate, EDeviceType aReportDeviceType)
        {
            try
            {
                var _rptConn = DalFactory.DBManager.DBConn.GetConn(aReportKey);
                List<ClickReportModel> _data = BAccountDailyRpt.GetDailyList(_rptConn, aStartDate, aEndDate, aReportDeviceType)
                    .Select(r => new ClickReportModel { ReportDate = r.ReportDate, Impression = r.Impression, Click = r.Click, Ctr = r.Impression == 0 ? 0 : (double)r.Click / r.Impression * 100 })
                    .ToList();
                // Written through InvokeOnCheck, as the report helper loads from a pool thread.
                InvokeHelper.InvokeOnCheck(this, () => { this.ListView_Report.ItemsSource = _data; });
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        /// <summary>
        /// 清空数据源
        /// </summary>
        public void ClearDataSource()
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, () => { this.ListView_Report.ItemsSource = null; });
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }
    }
}
