using System;
using System.Windows.Controls;
using System.Windows.Threading;
using Editor.Domain.Common;

namespace Editor.Application.Operate.Report
{
    /// <summary>
    /// 账户报告: the range and device choices, the download button and the six report parts
    /// that AccountReportHelper joins and loads.
    /// </summary>
    public partial class AccountReport : UserControl
    {
        public AccountReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs aAction on this control's thread, at once when called from it.
        /// </summary>
        public void InvokeOnCheck(Action aAction, DispatcherPriority aPriority)
        {
            InvokeHelper.InvokeOnCheck(this, aAction, aPriority);
        }
    }
}
