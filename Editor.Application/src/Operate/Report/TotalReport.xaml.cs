/*
 * Shows a report panel of total cost, impressions, clicks, click-through rate and cost per click
 * in five text boxes. LoadDataSource reads daily account report rows for a date range from the
 * connection for a key, sums those matching a device type, and hands the totals to SetDataSource.
 * SetDataSource formats the totals and derives the two rates, while ClearDataSource writes zero
 * texts, which the constructor shows first. Each method catches and logs its own exceptions
 * instead of throwing them to the caller.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Editor.Domain.Common.Report;
using Editor.Domain.Common;
using Editor.Domain;
using Editor.Domain.CommEnum;
using Editor.Domain.EditorReport;
using Editor.Domain.SQL.Model;
using Editor.Domain.SQL.Enum;

namespace Editor.Application.Operate.Report
{
    /// <summary>
    /// TotalReport.xaml 的交互逻辑
    /// </summary>
    public partial class TotalReport : UserControl
    {
        public TotalReport()
        {
            InitializeComponent();

            // The boxes start with zero texts before any data is loaded.
            InitControlState();
        }


        /// <summary>
        /// 初始化控件状态
        /// </summary>
        private void InitControlState()
        {
            try
            {
                ClearDataSource();
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        /// <summary>
        /// 设置数据源
        /// </summary>
        /// <param name="aData">数据值</param>
        public void SetDataSource(TotalReportModel aData)
        {
            try
            {
                // A null model shows the same zero texts as a reset instead of failing on member
                // access.
                if (aData == null)
                {
                    ClearDataSource();
                }
                else
                {
                    InvokeHelper.InvokeOnCheck(this, () =>
                    {
                        // Cost is shown with two decimals, while impressions and clicks are shown
                        // as whole counts.
                        this.TextBox_Report_Cost.Text = aData.Cost.ToString("f2");
                        this.TextBox_Report_Impression.Text = aData.Impression.ToString();
                        this.TextBox_Report_Click.Text = aData.Click.ToString();

                        // This guards the division below; zero clicks would give 0 anyway, so the
                        // fixed text only spares the calculation.
                        if (aData.Click == 0 || aData.Impression == 0)
                        {
                            TextBox_Report_Ctr.Text = "0.0000%";
                        }
                        else
                        {
                            // The rate is a percentage: 3 clicks over 400 impressions gives 0.75,
                            // shown as "0.7500%", and 50 over 1000 gives 5, shown as "5.00%".
                            double _ctr = (double)aData.Click / (double)aData.Impression * 100;
                            // Rates under 1 keep four decimals, so small values do not round down
                            // to 0.00.
                            if (_ctr >= 1)
                            {
                                TextBox_Report_Ctr.Text = _ctr.ToString("f2") + "%";
                            }
                            else
                            {
                                TextBox_Report_Ctr.Text = _ctr.ToString("f4") + "%";
                            }
                        }

                        // Zero clicks would divide by zero, and zero cost would only give 0.
                        if (aData.Cost == 0 || aData.Click == 0)
                        {
                            TextBox_Report_Cpc.Text = "0.00";
                        }
                        else
                        {
                            // Cost 2.5 over 10 clicks gives 0.25, shown as "0.2500", and cost 30
                            // over 12 clicks gives 2.5, shown as "2.50".
                            double _cpc = aData.Cost / (double)aData.Click;
                            if (_cpc >= 1)
                            {
                                TextBox_Report_Cpc.Text = _cpc.ToString("f2");
                            }
                            else
                            {
                                TextBox_Report_Cpc.Text = _cpc.ToString("f4");
                            }
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        /// <summary>
        /// 加载数据源
        /// </summary>
        public void LoadDataSource(DBKey aReportKey, DateTime aStartDate, DateTime aEndDate,EDeviceType aReportDeviceType)
        {
            try
            {
                // The totals start from a new model, so with no matching rows the fresh model is
                // shown unchanged.
                var _resultModel = new TotalReportModel();
                var _rptConn = Editor.BLL.Factory.DalFactory.DBManager.DBConn.GetConn(aReportKey);

                List<SqlWhere> _whereList = new List<SqlWhere>();

                // Only rows whose ReportDate falls between the start and end dates are read from
                // the report connection for this key.
                SqlWhere _rptWhere = Editor.BLL.Factory.DalFactory.EditorReport.AccountDailyRpt.GetWhereBetweenAnd(ESqlConnectionSign.And, "ReportDate", aStartDate, aEndDate);

                _whereList.Add(_rptWhere);

                var _rptModelList = Editor.BLL.EditorReport.BAccountDailyRpt.GetList(_rptConn, _whereList);

                // A null or empty result leaves the totals as they are instead of failing in the
                // loop.
                if (_rptModelList != null && _rptModelList.Count > 0)
                {
                    foreach (JW_AccountDailyRpt _model in _rptModelList)
                    {
                        // EDeviceType.All means all device types; any other value sums only rows
                        // of that device.
                        if (aReportDeviceType == _model.DeviceType || aReportDeviceType == EDeviceType.All)
                        {
                            _resultModel.Cost += _model.Cost;
                            _resultModel.Click += _model.Click;
                            _resultModel.Impression += _model.Impression;
                        }

                    }
                }

                // This is reached only when the read succeeds; on failure the error is logged and
                // the boxes keep their earlier text.
                SetDataSource(_resultModel);
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        /// <summary>
        /// 清空所有数据源
        /// </summary>
        public void ClearDataSource()
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    // These texts match the zero cases that SetDataSource writes, so a reset looks
                    // the same as a report with no activity.
                    this.TextBox_Report_Cost.Text = "0.00";
                    this.TextBox_Report_Impression.Text = "0";
                    this.TextBox_Report_Click.Text = "0";
                    this.TextBox_Report_Ctr.Text = "0.0000%";
                    this.TextBox_Report_Cpc.Text = "0.00";
                });
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }
    }
}
