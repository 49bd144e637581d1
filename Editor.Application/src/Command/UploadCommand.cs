using Editor.Application.CustomControls.CustomProgressBar;
using Editor.Application.Manager;
using Editor.BLL.EditorDB;
using Editor.Domain.Common;
using Editor.Domain.CommEnum;
using Editor.Domain;
using Privonex.baiduapi;
using System;
using System.Collections.Generic;

namespace Editor.Application.Command
{
    /// <summary>
    /// 上传: sends the account's local changes to the platform's API as a background task.
    /// </summary>
    public class UploadCommand
    {
        #region 推广计划
        /// <summary>
        /// 上传计划: the account's plans added or changed locally.
        /// </summary>
        public static void PlanList(DBKey aKey)
        {
            TaskCommand lCommand = CommandManager.CreateCommand(aKey, "上传推广计划", new TaskCommand.WorkEventHandler(TaskWork_Plan_Upload), ETaskType.Upload, true);
            if (lCommand != null)
            {
                TaskProgressBar lWindow = new TaskProgressBar(lCommand);
                lWindow.ShowDialog(aKey);
            }
        }

        /// <summary>
        /// Worker for PlanList. b is the key; a batch the API refuses stays unuploaded and its
        /// failures are the message.
        /// </summary>
        static void TaskWork_Plan_Upload(TaskCommand a, object[] b)
        {
            try
            {
                if (a.IsCancel)
                {
                    a.Complate(null, null, "操作取消", 0);
                    return;
                }

                DBKey aKey = b[0] as DBKey;

                List<ApiResFailure> lFailures = BPlan.Upload(a, aKey);

                MainManager.ToDisplayCenter(aKey);
                MainManager.ToDisplayTree(aKey);

                if (lFailures.Count == 0)
                {
                    a.Complate(true, null, "上传完成", 0);
                }
                else
                {
                    a.Complate(false, lFailures, "上传失败" + APIFailureHelper.GetFailureMessage(lFailures), 0);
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
