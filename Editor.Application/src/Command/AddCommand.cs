using Editor.Application.CustomControls.CustomProgressBar;
using Editor.Application.Manager;
using Editor.BLL.EditorDB;
using Editor.Domain.Common;
using Editor.Domain.CommEnum;
using Editor.Domain;
using System;
using System.Collections.Generic;
using Editor.Domain.EditorDB;

namespace Editor.Application.Command
{
    /// <summary>
    /// 新增: the add dialogs' saves, run as a background task of the account; each hands the new
    /// uuids (null when nothing was written) to the dialog's callback, which closes it.
    /// </summary>
    public class AddCommand
    {
        #region 推广计划
        /// <summary>
        /// 新增计划: writes aModel (PlanAdd's model, its negative words already uuids), then calls
        /// aCallBack with the new uuid.
        /// </summary>
        public static void AddPlanZip(DBKey aKey, MPlan aModel, Action<List<long>> aCallBack)
        {
            TaskCommand lCommand = CommandManager.CreateCommand(aKey, "新增推广计划", new TaskCommand.WorkEventHandler(TaskWork_Plan_Add), ETaskType.Edit, true);
            if (lCommand != null)
            {
                TaskProgressBar lWindow = new TaskProgressBar(lCommand);
                lWindow.ShowDialog(aKey, aModel, aCallBack);
            }
        }

        /// <summary>
        /// Worker for AddPlanZip. b is key, plan, callback; the callback is called however it ends.
        /// </summary>
        static void TaskWork_Plan_Add(TaskCommand a, object[] b)
        {
            Action<List<long>> aCallBack = b[2] as Action<List<long>>;
            List<long> lUuids = null;
            try
            {
                if (a.IsCancel)
                {
                    a.Complate(null, null, "操作取消", 0);
                    return;
                }

                DBKey aKey = b[0] as DBKey;
                MPlan aModel = (MPlan)b[1];

                lUuids = BPlan.Add(aKey, aModel);

                MainManager.ToDisplayCenter(aKey);
                MainManager.ToDisplayTree(aKey);

                a.Complate(true, lUuids, "写入完成", 0);
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
                a.Complate(null, null, "操作失败", 0);
            }
            finally
            {
                aCallBack?.Invoke(lUuids);
            }
        }

        /// <summary>
        /// 筛选: shows the center's rows under the new plan (the first of aUuids).
        /// </summary>
        public static void PlanFilter(DBKey aKey, List<long> aUuids)
        {
            if (aUuids.Count > 0)
            {
                MainManager.ToDisplayScope(aKey, EDataType.Plan, aUuids[0]);
            }
        }
        #endregion

        #region 创意
        /// <summary>
        /// 新增创意: writes a copy of aModel under each group of aGroupUuids, then calls aCallBack
        /// with the new uuids.
        /// </summary>
        public static void ToAddIdea(DBKey aKey, List<long> aGroupUuids, MIdea aModel, Action<List<long>> aCallBack)
        {
            TaskCommand lCommand = CommandManager.CreateCommand(aKey, "新增创意", new TaskCommand.WorkEventHandler(TaskWork_Idea_Add), ETaskType.Edit, true);
            if (lCommand != null)
            {
                TaskProgressBar lWindow = new TaskProgressBar(lCommand);
                lWindow.ShowDialog(aKey, aGroupUuids, aModel, aCallBack);
            }
        }

        /// <summary>
        /// Worker for ToAddIdea. b is key, group uuids, idea, callback; no idea written (no such
        /// group) reports "写入失败".
        /// </summary>
        static void TaskWork_Idea_Add(TaskCommand a, object[] b)
        {
            Action<List<long>> aCallBack = b[3] as Action<List<long>>;
            List<long> lUuids = null;
            try
            {
                if (a.IsCancel)
                {
                    a.Complate(null, null, "操作取消", 0);
                    return;
                }

                DBKey aKey = b[0] as DBKey;
                List<long> aGroupUuids = b[1] as List<long>;
                MIdea aModel = (MIdea)b[2];

                lUuids = BIdea.Add(a, aKey, aGroupUuids, aModel);

                MainManager.ToDisplayCenter(aKey);
                MainManager.ToDisplayTree(aKey);

                if (lUuids.Count > 0)
                {
                    a.Complate(true, lUuids, "写入完成", 0);
                }
                else
                {
                    a.Complate(false, lUuids, "写入失败", 0);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
                a.Complate(null, null, "操作失败", 0);
            }
            finally
            {
                aCallBack?.Invoke(lUuids);
            }
        }
        #endregion
    }
}
