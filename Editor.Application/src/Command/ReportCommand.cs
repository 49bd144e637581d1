using Editor.Application.CustomControls.CustomProgressBar;
using Editor.Application.Manager;
using Editor.BLL.EditorReport;
using Editor.Domain.Common;
using Editor.Domain.CommEnum;
using Editor.Domain;
using Privonex.baiduapi;
using System;

namespace Editor.Application.Command
{
    /// <summary>
    /// 报告: downloads an account's report from the platform's API as a background task of its
    /// report database.
    /// </summary>
    public class ReportCommand
    {
        #region 账户报告
        /// <summary>
        /// 下载账户报告: account aAccountID's report from aStartDate to aEndDate, stored in its report
        /// database, which the account report then shows.
        /// </summary>
        public static void Account_Report(long aAccountID, DateTime aStartDate, DateTime aEndDate)
        {
            DBKey lKey = new DBKey { DBType = EDBType.EditorReport, Key = aAccountID.ToString() };
            TaskCommand lCommand = CommandManager.CreateCommand(lKey, "下载账户报告", new TaskCommand.WorkEventHandler(TaskWork_Account_Report), ETaskType.Download, true);
            if (lCommand != null)
            {
                TaskProgressBar lWindow = new TaskProgressBar(lCommand);
                lWindow.ShowDialog(aAccountID, aStartDate, aEndDate);
            }
        }

        /// <summary>
        /// Worker for Account_Report. b is account id, start date, end date.
        /// </summary>
        static void TaskWork_Account_Report(TaskCommand a, object[] b)
        {
            try
            {
                if (a.IsCancel)
                {
                    a.Complate(null, null, "操作取消", 0);
                    return;
                }

                long aAccountID = (long)b[0];
                DateTime aStartDate = (DateTime)b[1];
                DateTime aEndDate = (DateTime)b[2];

                ApiResult<object> lResult = BAccountDailyRpt.Download(a, aAccountID, aStartDate, aEndDate);

                MainManager.ToDisplayReport(new DBKey { DBType = EDBType.EditorDB, Key = aAccountID.ToString() });

                if (lResult.status == ResultStatus.Cancel)
                {
                    a.Complate(null, null, "操作取消", 0);
                }
                else if (lResult.status == ResultStatus.Success)
                {
                    a.Complate(true, null, "下载完成", 0);
                }
                else
                {
                    a.Complate(false, lResult.header, "下载失败" + APIFailureHelper.GetFailureMessage(lResult.header), 0);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
                a.Complate(null, null, "操作失败", 0);
            }
        }
        #endregion
    }
}
