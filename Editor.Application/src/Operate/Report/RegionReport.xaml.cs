using System;
using System.Collections.Generic;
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
    /// 地域消费: the cost of each region, highest first.
    /// </summary>
    public partial class RegionReport : UserControl
    {
        public RegionReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 加载数据源: the region report of the range and device, summed per region.
        /// </summary>
        public void LoadDataSource(DBKey aReportKey, DateTime aStartDate, DateTime aEndDate, EDeviceType aReportDeviceType)
        {
            try
            {
                var _rptConn = DalFactory.DBManager.DBConn.GetConn(aReportKey);
                List<RegionReportModel> _data = BRegionRpt.GetCostList(_rptConn, aStartDate, aEndDate, aReportDeviceType);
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
