using Editor.Application.CustomControls.CustomProgressBar;
using Editor.Application.Manager;
using Editor.BLL.EditorDB;
using Editor.Domain.Common;
using Editor.Domain.CommEnum;
using Editor.Domain;
using System;

namespace Editor.Application.Command
{
    /// <summary>
    /// 还原: undoes the account's local changes as a background task.
    /// </summary>
    public class RestoreCommand
    {
        #region 账户
        /// <summary>
        /// 还原账户: every row a local edit changed gets back its last uploaded values.
        /// </summary>
        public static void Restore(DBKey aKey)
        {
            TaskCommand lCommand = CommandManager.CreateCommand(aKey, "还原账户数据", new TaskCommand.WorkEventHandler(TaskWork_Restore), ETaskType.Edit, true);
            if (lCommand != null)
            {
                TaskProgressBar lWindow = new TaskProgressBar(lCommand);
                lWindow.ShowDialog(aKey);
            }
        }

        /// <summary>
        /// Worker for Restore. b is the key.
        /// </summary>
        static void TaskWork_Restore(TaskCommand a, object[] b)
        {
            try
            {
                if (a.IsCancel)
                {
                    a.Complate(null, null, "操作取消", 0);
                    return;
                }

                DBKey aKey = b[0] as DBKey;

                int lCount = BAccount.Restore(aKey);

                MainManager.ToDisplayCenter(aKey);
                MainManager.ToDisplayTree(aKey);

                a.Complate(true, lCount, "还原完成", 0);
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
