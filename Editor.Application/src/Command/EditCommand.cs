/*
 * Sends bulk edits of accounts, plans, groups, ideas and keywords from the editor to the business
 * layer as progress-tracked tasks. Each public *_Edit entry records a tracking click and asks
 * CommandManager for an edit task bound to a matching static worker. When a task is returned, it
 * opens a TaskProgressBar dialog and passes it the key, the selected ids (for all but accounts),
 * the column and the new value. The worker reads those same values back by position from its
 * object array and returns early if the task was cancelled. It then picks a business-layer call by
 * column name, refreshes the center view and the tree for the key, and completes the task with
 * true, false or null.
 */
using Editor.Application.CustomControls.CustomProgressBar;
using Editor.Application.Manager;
using Editor.BLL.EditorDB;
using Editor.Domain.Common;
using Editor.Domain.CommEnum;
using Editor.Domain;
using Privonex.Tracking;
using Privonex.Tracking.model;
using Pro.Common;
using System;
using System.Collections.Generic;
using Editor.BLL;
using Editor.Domain.EditorDB;

namespace Editor.Application.Command
{
    public class EditCommand
    {
        #region 埋点
        /// <summary>
        /// 埋点
        /// </summary>
        /// <param name="eDataType"></param>
        public static void TrackingEdit(EDataType eDataType)
        {
            // Records one click under the account-edit module with the fixed number 164. The label
            // is "编辑" followed by the text GetAttachBinderData returns for the given data type.
            TrackingManager.Click(EModuleCode.账户编辑, 164L, "编辑" + eDataType.GetAttachBinderData(), EDepth.基本, "");
        }
        #endregion

        #region 账户
        public static void Account_Edit(DBKey aKey, string aColumn, Object aValue)
        {
            // Tracking runs before the command is created, so a click is recorded even when
            // CreateCommand returns null and no dialog opens.
            TrackingEdit(EDataType.Account);

            // A null command means no dialog is shown and the edit never runs. This method returns
            // nothing, so callers cannot tell the two outcomes apart.
            TaskCommand lCommand = CommandManager.CreateCommand(aKey, "批量更新账户数据", new TaskCommand.WorkEventHandler(TaskWork_Account_Edit), ETaskType.Edit, true);
            if (lCommand != null)
            {
                TaskProgressBar lWindow = new TaskProgressBar(lCommand);
                // Account edits carry no selection list, so the worker expects the key at index 0,
                // the column at 1 and the value at 2. This argument order must stay in step with
                // TaskWork_Account_Edit.
                lWindow.ShowDialog(aKey, aColumn, aValue);
            }
        }

        /// <summary>
        /// Worker for account edits. a is the running task and b holds the dialog arguments. Cancel
        /// and exception paths complete with null as the first argument, while finished writes
        /// complete with true or false.
        /// </summary>
        static void TaskWork_Account_Edit(TaskCommand a, object[] b)
        {
            try
            {
                // Cancellation is checked once, before any write. The business calls still receive
                // the task a, so any later cancel handling is left to them.
                if (a.IsCancel)
                {
                    a.Complate(null, null, "操作取消", 0);
                    return;
                }

                // The as cast gives null for a wrong type instead of throwing. The (string) cast
                // on the next line throws InvalidCastException instead, which the catch reports as
                // "操作失败".
                DBKey aKey = b[0] as DBKey;
                string aColumn = (string)b[1];
                Object aValue = b[2];

                bool result = false;

                // Case labels must match the column name exactly, including letter case. Any other
                // column hits default, leaves result false, writes nothing and is reported as
                // "写入失败".
                switch (aColumn)
                {
                    case "Budget":
                        // For accounts, Budget takes a whole MAccount, while plan Budget takes a
                        // bare double.
                        MAccount account = (MAccount)aValue;
                        result = BAccount.EditBudget(a, aKey, account);
                        break;
                    case "ExcludeIps":
                        string excludeIps = (string)aValue;
                        result = BAccount.EditExcludeIps(a, aKey, excludeIps);
                        break;
                    case "Regions":
                        string regions = (string)aValue;
                        result = BAccount.EditRegions(a, aKey, regions);
                        break;
                    default:
                        break;
                }

                // Both views are refreshed before completion whatever the result, so a failed or
                // partial write is still redrawn. An exception thrown in the switch skips these
                // refreshes.
                MainManager.ToDisplayCenter(aKey);
                MainManager.ToDisplayTree(aKey);

                if (result)
                {
                    a.Complate(true, null, "写入完成", 0);
                }
                else
                {
                    a.Complate(false, null, "写入失败", 0);
                }
            }
            catch (Exception ex)
            {
                // Logs the exception first, then completes with null, the same first argument a
                // cancel uses.
                LogHelper.Print.Error(ex);
                a.Complate(null, null, "操作失败", 0);
            }
        }
        #endregion

        #region 推广计划
        public static void Plan_Edit(DBKey aKey, List<long> aSelectedUuid, string aColumn, Object aValue)
        {
            // Plan edits carry the selected ids, so the worker's array has four items: key, ids,
            // column and value.
            TrackingEdit(EDataType.Plan);

            TaskCommand lCommand = CommandManager.CreateCommand(aKey, "批量更新推广计划数据", new TaskCommand.WorkEventHandler(TaskWork_Plan_Edit), ETaskType.Edit, true);
            if (lCommand != null)
            {
                TaskProgressBar lWindow = new TaskProgressBar(lCommand);
                lWindow.ShowDialog(aKey, aSelectedUuid, aColumn, aValue);
            }
        }

        /// <summary>
        /// Worker for plan edits, with the same flow as the account worker but reading four
        /// arguments from b.
        /// </summary>
        static void TaskWork_Plan_Edit(TaskCommand a, object[] b)
        {
            try
            {
                if (a.IsCancel)
                {
                    a.Complate(null, null, "操作取消", 0);
                    return;
                }

                DBKey aKey = b[0] as DBKey;
                // A null or empty selection is passed to the BPlan calls unchanged; how they treat
                // it is up to them.
                List<long> aSelectedUuid = b[1] as List<long>;
                string aColumn = (string)b[2];
                Object aValue = b[3];

                bool result = false;

                switch (aColumn)
                {
                    case "Budget":
                        // This is direct unboxing, so the boxed value must be exactly a double.
                        // For example, (object)100.0 works, but (object)100 throws and ends in
                        // "操作失败".
                        double budget = (double)aValue;
                        result = BPlan.EditBudget(a, aKey, aSelectedUuid, budget);
                        break;
                    case "Name":
                        string planName = (string)aValue;
                        result = BPlan.EditName(a, aKey, aSelectedUuid, planName);
                        break;
                    // Three column names share one handler, so negative words edited from any of
                    // them reach the same EditNegativeWord call with a NegativeWordModel.
                    case "CommonNegativeWordEdit":
                    case "NegativeWordEdit":
                    case "NegativeWord":
                        NegativeWordModel negativeWordModel = (NegativeWordModel)aValue;
                        result = BPlan.EditNegativeWord(a, aKey, aSelectedUuid, negativeWordModel);
                        break;
                    case "Pause":
                        // Enum unboxing accepts a boxed EPause or a boxed value of its underlying
                        // integer type, but no other numeric type.
                        EPause pause = (EPause)aValue;
                        result = BPlan.EditPause(a, aKey, aSelectedUuid, pause);
                        break;
                    case "ShowProb":
                        EShowProb showprob = (EShowProb)aValue;
                        result = BPlan.EditShowProb(a, aKey, aSelectedUuid, showprob);
                        break;
                    case "Regions":
                        string regions = (string)aValue;
                        result = BPlan.EditRegions(a, aKey, aSelectedUuid, regions);
                        break;
                    case "ExcludeIps":
                        string excludeIps = (string)aValue;
                        result = BPlan.EditExcludeIps(a, aKey, aSelectedUuid, excludeIps);
                        break;
                    case "Schedule":
                        string schedule = (string)aValue;
                        result = BPlan.EditSchedule(a, aKey, aSelectedUuid, schedule);
                        break;
                    case "PriceRatio":
                        double priceRatio = MyConvert.ToDouble(aValue);
                        result = BPlan.EditPriceRatio(a, aKey, aSelectedUuid, priceRatio);
                        break;
                    case "PCPriceRatio":
                        double pcPriceRatio = MyConvert.ToDouble(aValue);
                        result = BPlan.EditPCPriceRatio(a, aKey, aSelectedUuid, pcPriceRatio);
                        break;
                    case "BidPrefer":
                        EBidPrefer bidPrefer = (EBidPrefer)aValue;
                        result = BPlan.EditBidPrefer(a, aKey, aSelectedUuid, bidPrefer);
                        break;
                    default:
                        break;
                }

                // Refreshes run before the result is reported, as in the account worker.
                MainManager.ToDisplayCenter(aKey);
                MainManager.ToDisplayTree(aKey);

                if (result)
                {
                    a.Complate(true, null, "写入完成", 0);
                }
                else
                {
                    a.Complate(false, null, "写入失败", 0);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
                a.Complate(null, null, "操作失败", 0);
            }
        }
        #endregion

        #region 推广单元
        public static void Group_Edit(DBKey aKey, List<long> aSelectedUuid, string aColumn, Object aValue)
        {
            // Group edits use the same four-item argument order as plan edits.
            TrackingEdit(EDataType.Group);

            TaskCommand lCommand = CommandManager.CreateCommand(aKey, "批量更新推广单元数据", new TaskCommand.WorkEventHandler(TaskWork_Group_Edit), ETaskType.Edit, true);
            if (lCommand != null)
            {
                TaskProgressBar lWindow = new TaskProgressBar(lCommand);
                lWindow.ShowDialog(aKey, aSelectedUuid, aColumn, aValue);
            }
        }

        /// <summary>
        /// Worker for group edits, following the same cancel check, switch, refresh and completion
        /// steps as the plan worker.
        /// </summary>
        static void TaskWork_Group_Edit(TaskCommand a, object[] b)
        {
            try
            {
                if (a.IsCancel)
                {
                    a.Complate(null, null, "操作取消", 0);
                    return;
                }

                DBKey aKey = b[0] as DBKey;
                List<long> aSelectedUuid = b[1] as List<long>;
                string aColumn = (string)b[2];
                Object aValue = b[3];

                bool result = false;

                switch (aColumn)
                {
                    // Each group column has a _Multi alias that maps to the same handler, so
                    // single-row and multi-row editors share one write path.
                    case "Price":
                    case "Price_Multi":
                        double price = (double)aValue;
                        result = BGroup.EditPrice(a, aKey, aSelectedUuid, price);
                        break;
                    case "Name":
                    case "Name_Multi":
                        string groupName = (string)aValue;
                        result = BGroup.EditName(a, aKey, aSelectedUuid, groupName);
                        break;
                    case "Negative":
                    case "Negative_Multi":
                    // Negative_Multi2 and NegativeWord are further aliases; all four labels must
                    // receive a NegativeWordModel.
                    case "Negative_Multi2":
                    case "NegativeWord":
                        NegativeWordModel negativeWordModel = (NegativeWordModel)aValue;
                        result = BGroup.EditNegativeWord(a, aKey, aSelectedUuid, negativeWordModel);
                        break;
                    case "Pause":
                    case "Pause_Multi":
                        EPause pause = (EPause)aValue;
                        result = BGroup.EditPause(a, aKey, aSelectedUuid, pause);
                        break;
                    case "Ratio":
                    case "Ratio_Multi":
                    // PriceRadio, spelled this way, is an alias of Ratio and takes a
                    // PriceRatioEditModel. The separate PriceRatio column below takes a plain
                    // double, so passing the wrong value type to either throws
                    // InvalidCastException.
                    case "PriceRadio":
                        PriceRatioEditModel priceRatioEditModel = (PriceRatioEditModel)aValue;
                        result = BGroup.EditRatio(a, aKey, aSelectedUuid, priceRatioEditModel);
                        break;
                    case "PCPriceRatio":
                    case "PCPriceRatio_Multi":
                        // The PCPriceRatio column calls EditPcPriceRadio and PriceRatio calls
                        // EditPriceRadio. The method names are spelled differently from the column
                        // names.
                        double pcPriceRadio = (double)aValue;
                        result = BGroup.EditPcPriceRadio(a, aKey, aSelectedUuid, pcPriceRadio);
                        break;
                    case "PriceRatio":
                    case "PriceRatio_Multi":
                        // Both ratio columns here unbox directly, so a boxed int or decimal fails
                        // where the plan worker's MyConvert path is used instead.
                        double priceRadio = (double)aValue;
                        result = BGroup.EditPriceRadio(a, aKey, aSelectedUuid, priceRadio);
                        break;
                    default:
                        break;
                }

                // Views are refreshed for the key before the task is completed.
                MainManager.ToDisplayCenter(aKey);
                MainManager.ToDisplayTree(aKey);

                if (result)
                {
                    a.Complate(true, null, "写入完成", 0);
                }
                else
                {
                    a.Complate(false, null, "写入失败", 0);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
                a.Complate(null, null, "操作失败", 0);
            }
        }
        #endregion

        #region 创意

        /// <summary>
        /// 编辑创意
        /// </summary>
        public static void Idea_Edit(DBKey aKey, List<long> aSelectedUuid, string aColumn, Object aValue)
        {
            // Idea edits record their click before asking for a command, like the other entries.
            TrackingEdit(EDataType.Idea);

            // The worker delegate is TaskWork_Edit_Idea; its case labels decide which idea columns
            // this entry can change.
            TaskCommand lCommand = CommandManager.CreateCommand(aKey, "批量更新创意数据", new TaskCommand.WorkEventHandler(TaskWork_Edit_Idea), ETaskType.Edit, true);
            if (lCommand != null)
            {
                TaskProgressBar lWindow = new TaskProgressBar(lCommand);
                lWindow.ShowDialog(aKey, aSelectedUuid, aColumn, aValue);
            }
        }

        /// <summary>
        /// Worker for idea edits. It reads the key, ids, column and value from b in the order
        /// Idea_Edit passes them.
        /// </summary>
        static void TaskWork_Edit_Idea(TaskCommand a, object[] b)
        {
            try
            {
                if (a.IsCancel)
                {
                    a.Complate(null, null, "操作取消", 0);
                    return;
                }

                DBKey aKey = b[0] as DBKey;
                List<long> aSelectedUuid = b[1] as List<long>;
                string aColumn = (string)b[2];
                Object aValue = b[3];

                bool result = false;

                // This switch has no default label. An unknown column simply leaves result false
                // and is reported as "写入失败", the same as in the other workers.
                switch (aColumn)
                {
                    case "Title":
                        // All text and URL columns cast with (string), so a null value passes
                        // through as null, while a non-string value throws.
                        string title = (string)aValue;
                        result = BIdea.EditTitle(a, aKey, aSelectedUuid, title);
                        break;
                    case "Desc1":
                        string desc1 = (string)aValue;
                        result = BIdea.EditDesc1(a, aKey, aSelectedUuid, desc1);
                        break;
                    case "Desc2":
                        string desc2 = (string)aValue;
                        result = BIdea.EditDesc2(a, aKey, aSelectedUuid, desc2);
                        break;
                    case "VisitUrl":
                        string visitUrl = (string)aValue;
                        result = BIdea.EditVisitUrl(a, aKey, aSelectedUuid, visitUrl);
                        break;
                    case "MobileVisitUrl":
                        string mobileVisitUrl = (string)aValue;
                        result = BIdea.EditMobileVisitUrl(a, aKey, aSelectedUuid, mobileVisitUrl);
                        break;
                    case "ShowUrl":
                        string showUrl = (string)aValue;
                        result = BIdea.EditShowUrl(a, aKey, aSelectedUuid, showUrl);
                        break;
                    case "MobileShowUrl":
                        string mobileShowUrl = (string)aValue;
                        result = BIdea.EditMobileShowUrl(a, aKey, aSelectedUuid, mobileShowUrl);
                        break;
                    case "Pause":
                        EPause pause = (EPause)aValue;
                        result = BIdea.EditPause(a, aKey, aSelectedUuid, pause);
                        break;
                    case "Device":
                    // Device and DevicePrefer are aliases, and both expect a boxed
                    // EDevicePreference.
                    case "DevicePrefer":
                        EDevicePreference devicePrefer = (EDevicePreference)aValue;
                        result = BIdea.EditDevicePrefer(a, aKey, aSelectedUuid, devicePrefer);
                        break;

                }

                // The refresh happens even when no case matched.
                MainManager.ToDisplayCenter(aKey);
                MainManager.ToDisplayTree(aKey);

                if (result)
                {
                    a.Complate(true, null, "写入完成", 0);
                }
                else
                {
                    a.Complate(false, null, "写入失败", 0);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
                a.Complate(null, null, "操作失败", 0);
            }
        }
        #endregion

        #region 关键词
        public static void Keyword_Edit(DBKey aKey, List<long> aSelectedUuid, string aColumn, Object aValue)
        {
            // Keyword edits also record their click before the command is requested.
            TrackingEdit(EDataType.Keyword);


            // The delegate is TaskWork_Self_Edit, which performs the keyword edits; the entry and
            // the worker are tied to each other only through this line.
            TaskCommand lCommand = CommandManager.CreateCommand(aKey, "批量更新关键词数据", new TaskCommand.WorkEventHandler(TaskWork_Self_Edit), ETaskType.Edit, true);
            if (lCommand != null)
            {
                TaskProgressBar lWindow = new TaskProgressBar(lCommand);
                lWindow.ShowDialog(aKey, aSelectedUuid, aColumn, aValue);
            }
        }

        /// <summary>
        /// Worker for keyword edits, with four arguments in b and the same cancel, switch, refresh
        /// and completion steps.
        /// </summary>
        static void TaskWork_Self_Edit(TaskCommand a, object[] b)
        {
            try
            {
                if (a.IsCancel)
                {
                    a.Complate(null, null, "操作取消", 0);
                    return;
                }

                DBKey aKey = b[0] as DBKey;
                List<long> aSelectedUuid = b[1] as List<long>;
                string aColumn = (string)b[2];
                Object aValue = b[3];

                bool result = false;

                // This switch has no default label either; unmatched columns end as "写入失败".
                switch (aColumn)
                {
                    case "MatchType":
                        // EMatchType and EKeywordMatchPrefer are separate enums, so MatchType and
                        // MatchPrefer values cannot be swapped.
                        EMatchType matchType = (EMatchType)aValue;
                        result = BKeyword.EditMatchType(a, aKey, aSelectedUuid, matchType);
                        break;
                    case "Pause":
                        EPause pause = (EPause)aValue;
                        result = BKeyword.EditPause(a, aKey, aSelectedUuid, pause);
                        break;
                    case "VisitUrl":
                        string visitUrl = (string)aValue;
                        result = BKeyword.EditVisitUrl(a, aKey, aSelectedUuid, visitUrl);
                        break;
                    case "MobileVisitUrl":
                        string mobileVisitUrl = (string)aValue;
                        result = BKeyword.EditMobileVisitUrl(a, aKey, aSelectedUuid, mobileVisitUrl);
                        break;
                    case "Price":
                        // Keyword Price unboxes directly, like plan Budget, so the value must be a
                        // boxed double.
                        double price = (double)aValue;
                        result = BKeyword.EditPrice(a, aKey, aSelectedUuid, price);
                        break;
                    case "Word":
                        string word = (string)aValue;
                        result = BKeyword.EditWord(a, aKey, aSelectedUuid, word);
                        break;
                    case "MatchPrefer":
                        EKeywordMatchPrefer matchprefer = (EKeywordMatchPrefer)aValue;
                        result = BKeyword.EditMatchPrefer(a, aKey, aSelectedUuid, matchprefer);
                        break;
                }

                // As in the other workers, both refreshes run before the result is reported.
                MainManager.ToDisplayCenter(aKey);
                MainManager.ToDisplayTree(aKey);

                if (result)
                {
                    a.Complate(true, null, "写入完成", 0);
                }
                else
                {
                    a.Complate(false, null, "写入失败", 0);
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a cast failure in the switch, is logged and completed
                // with null as "操作失败".
                LogHelper.Print.Error(ex);
                a.Complate(null, null, "操作失败", 0);
            }
        }
        #endregion
    }
}
