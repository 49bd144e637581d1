/*
 * Connects a plan-editing panel's WPF controls to plan edits. The constructor sets default control
 * values and attaches a handler to each control. ToLoadData queues a task on a LIFOTaskTimer that
 * was built with ToLoadDataAction; that action runs ToLoadDataMethod under TaskLock.
 * ToLoadDataMethod reads the selected ids through GetSelectedUuid and switches the panel between
 * empty, single-plan mode (ModelData) and multi-plan mode (MultiModel). Each handler first passes
 * EditCheck, then compares the new value with ModelData or MultiModel and calls
 * EditCommand.Plan_Edit with TheDBKey, SelectedUuid, a field name and the value. Control updates
 * go through InvokeHelper.Invoke on the panel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Pro.Common;
using Pro.ExControls.Windows;
using Editor.Domain;
using Editor.Domain.EditorDB;
using Editor.Domain.Config;
using Editor.Domain.Common.TaskQueue;
using Editor.Domain.Common;
using Editor.Domain.Error;
using Editor.BLL.EditorDB;
using Editor.Application.Command;
using Editor.Application.Operate.Advanced;
using System.Windows.Controls;
using Editor.Domain.CommEnum;

namespace Editor.Application.Operate.EditPanel
{
    public class PlanEditHelper
    {
        /// <summary>
        /// Panel whose child controls this helper fills and listens to; assigned once in the
        /// constructor and never replaced.
        /// </summary>
        private PlanEdit TheControl;

        #region 缺省变量

        /// <summary>
        /// Supplied by the owner and called at every load to get the ids of the selected plans;
        /// when it is unset, the selection counts as empty and the panel is cleared and disabled.
        /// </summary>
        public Func<List<long>> GetSelectedUuid;

        /// <summary>
        /// Plan loaded when exactly one id is selected; null in multi mode and after clearing.
        /// Every handler uses its nullness to pick between the single-plan comparison and the
        /// multi-mode branch.
        /// </summary>
        private MPlan ModelData;
        /// <summary>
        /// Summary of the current multi-selection built by GetMultiKey; empty outside multi mode.
        /// MultiModel and the multi-mode control reset are renewed only when this value changes.
        /// </summary>
        private string MultiKey = "";
        /// <summary>
        /// Blank MPlan that records the Name, Budget and ratio values sent in multi mode, so
        /// blurring a box again with the same text does not send the edit twice.
        /// </summary>
        private MPlan MultiModel = null;

        /// <summary>
        /// Set to false as soon as ToLoadData is called and back to true only when ToLoadDataMethod
        /// finishes a single or multi selection; EditCheck refuses every edit while it is false.
        /// </summary>
        private bool IsSelect = false;

        /// <summary>
        /// Becomes true only at the end of a fully successful InitControl; until then, EditCheck
        /// makes every handler return at once.
        /// </summary>
        private bool IsControlInit = false;

        #endregion 缺省变量

        #region 缺省属性

        /// <summary>
        /// Key passed to every BPlan read, every dialog that needs it and every Plan_Edit call; a
        /// null key means nothing is loaded, and ToClear resets it to null.
        /// </summary>
        private DBKey TheDBKey;
        /// <summary>
        /// Load queue created in InitControl with ToLoadDataAction as its action; ToLoadData adds
        /// one LIFOTaskState to it per view switch.
        /// </summary>
        private LIFOTaskTimer TheLoadDataTask;
        /// <summary>
        /// Ids of the plans that edits apply to; replaced by GetSelectedUuid's result at each load
        /// and emptied by ToClear.
        /// </summary>
        private List<long> SelectedUuid = new List<long>();
        /// <summary>
        /// Used only as a lock target, so that clearing in ToLoadDataAction and loading in
        /// ToLoadDataMethod never hold the panel state at the same time.
        /// </summary>
        private object TaskLock = MyTools.NewGuid();

        #endregion 缺省属性

        /// <summary>
        /// Only stores the panel and wires it up; the panel shows nothing until ToLoadData queues a
        /// load.
        /// </summary>
        public PlanEditHelper(PlanEdit aControl)
        {
            TheControl = aControl;

            InitControl();
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitControl()
        {
            // Each control gets its initial value first and its handler second. If any step
            // throws, the exception is logged and IsControlInit stays false, so every handler
            // keeps returning early through EditCheck.
            try
            {
                // Must exist before ToLoadData is called, because ToLoadData adds tasks to it
                // without a null check.
                TheLoadDataTask = new LIFOTaskTimer(ToLoadDataAction);

                #region 编辑页面事件注册与绑定

                // A click on empty panel area moves logical focus to the nearest focusable
                // ancestor of the panel. The text box being edited then loses focus, and its
                // LostFocus handler commits the typed value.
                TheControl.MouseLeftButtonDown += (a, b) =>
                {
                    try
                    {
                        //键盘事件
                        ToResetFocus(TheControl);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Print.Error(ex);
                    }
                };

                TheControl.TextBox_Name.Text = "";
                // The trimmed text is committed on blur. In single mode it is sent only when it
                // differs from the loaded name. In multi mode it is sent and also stored in
                // MultiModel, so a second blur with the same text does nothing.
                TheControl.TextBox_Name.LostFocus += (a, b) =>
                {
                    try
                    {
                        if (EditCheck() == false) { return; }

                        string NowValue = TheControl.TextBox_Name.Text.Trim();
                        if (ModelData != null)
                        {
                            if (ModelData.Name != NowValue)
                            {
                                EditCommand.Plan_Edit(TheDBKey, SelectedUuid, "Name", NowValue);
                            }
                        }
                        else if (MultiModel.Name != NowValue)
                        {
                            MultiModel.Name = NowValue;
                            EditCommand.Plan_Edit(TheDBKey, SelectedUuid, "Name", NowValue);
                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Print.Error(ex);
                    }
                };
                // Keyboard.IsKeyDown reads the live key state rather than the event's key. Enter
                // moves focus off the box, which raises LostFocus, and the value is committed
                // there rather than here.
                TheControl.TextBox_Name.KeyDown += (a, b) =>
                {
                    try
                    {
                        if (EditCheck() == false) { return; }

                        if (Keyboard.IsKeyDown(Key.Enter))
                        {
                            ToResetFocus(TheControl.TextBox_Name);
                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Print.Error(ex);
                    }
                };

                TheControl.TextBox_Budget.Text = "";
                // Budget is committed on blur. A value that rounds to zero is not sent directly;
                // it ticks the unlimited checkbox instead, and that checkbox's Checked handler
                // sends budget 0.
                TheControl.TextBox_Budget.LostFocus += (a, b) =>
                {
                    try
                    {
                        if (EditCheck() == false) { return; }

                        // If the blur happened because the mouse is on the unlimited checkbox,
                        // matched by its control name, nothing is committed here, and the
                        // checkbox's own Checked or Unchecked handler decides the budget.
                        var control = GetElementHelper.GetElementUnderMouse<CheckBox>();
                        if (control != null && control.Name == "CheckBox_IsNotLimit")
                        { return; }
                        string txtValue = TheControl.TextBox_Budget.Text.Trim();
                        double NowValue = 0;
                        if (string.IsNullOrEmpty(txtValue))
                        {
                            NowValue = 0;
                        }
                        else
                        {
                            // The value is rounded to two decimals through text. For example,
                            // "12.346" parses to 12.346, formats as "12.35" and parses back to
                            // 12.35. A small input such as "0.004" formats as "0" and becomes 0.
                            NowValue = txtValue.ToDouble().ToString("0.##").ToDouble();
                        }

                        // Zero means no limit. In single mode the checkbox is always ticked. In
                        // multi mode it is ticked only when the box held text, such as "0", so
                        // blurring an empty multi-mode box changes nothing. Ticking an already
                        // checked box raises no new Checked event.
                        if (NowValue == 0)
                        {
                            if ((ModelData == null && !string.IsNullOrEmpty(txtValue)) || ModelData != null)
                            {
                                TheControl.CheckBox_IsNotLimit.IsChecked = true;
                            }
                        }
                        else
                        {
                            // Only non-zero budgets reach this branch. Single mode sends only a
                            // changed value; multi mode records the value in MultiModel before
                            // sending.
                            if (ModelData != null)
                            {
                                if (ModelData.Budget != NowValue)
                                {
                                    EditCommand.Plan_Edit(TheDBKey, SelectedUuid, "Budget", NowValue);
                                }
                            }
                            else if (MultiModel.Budget != NowValue)
                            {
                                MultiModel.Budget = NowValue;
                                EditCommand.Plan_Edit(TheDBKey, SelectedUuid, "Budget", NowValue);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Print.Error(ex);
                    }
                };
                TheControl.TextBox_Budget.KeyDown += (a, b) =>
                {
                    try
                    {
                        if (EditCheck() == false) { return; }

                        if (Keyboard.IsKeyDown(Key.Enter))
                        {
                            ToResetFocus(TheControl.TextBox_Budget);
                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Print.Error(ex);
                    }
                };

                TheControl.TextBox_PCRadio.Text = "";
                // PC ratio is committed on blur and rounded to one decimal through text, for
                // example "1.26" to "1.3". Empty text becomes 0 and is compared and sent like any
                // other value.
                TheControl.TextBox_PCRadio.LostFocus += (a, b) =>
                {
                    try
                    {
                        if (EditCheck() == false) { return; }

                        string txtValue = TheControl.TextBox_PCRadio.Text.Trim();
                        double NowValue = 0;
                        if (string.IsNullOrEmpty(txtValue))
                        {
                            NowValue = 0;
                        }
                        else
                        {
                            NowValue = txtValue.ToDouble().ToString("0.#").ToDouble();
                        }

                        // Single mode compares against the stored PCPriceRatio; multi mode
                        // compares against the last value sent, kept in MultiModel.
                        if (ModelData != null)
                        {
                            if (ModelData.PCPriceRatio != NowValue)
                            {
                                EditCommand.Plan_Edit(TheDBKey, SelectedUuid, "PCPriceRatio", NowValue);
                            }
                        }
                        else if (MultiModel.PCPriceRatio != NowValue)
                        {
                            MultiModel.PCPriceRatio = NowValue;
                            EditCommand.Plan_Edit(TheDBKey, SelectedUuid, "PCPriceRatio", NowValue);
                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Print.Error(ex);
                    }
                };
                // Enter only moves focus away; the ratio is committed by the LostFocus handler
                // above.
                TheControl.TextBox_PCRadio.KeyDown += (a, b) =>
                {
                    try
                    {
                        if (EditCheck() == false) { return; }

                        if (Keyboard.IsKeyDown(Key.Enter))
                        {
                            ToResetFocus(TheControl.TextBox_PCRadio);
                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Print.Error(ex);
                    }
                };

                TheControl.TextBox_MobileRadio.Text = "";
                // Same rules as the PC ratio box, with one-decimal rounding and empty text as 0,
                // but this box edits the plan field PriceRatio.
                TheControl.TextBox_MobileRadio.LostFocus += (a, b) =>
                {
                    try
                    {
                        if (EditCheck() == false) { return; }

                        string txtValue = TheControl.TextBox_MobileRadio.Text.Trim();
                        double NowValue = 0;
                        if (string.IsNullOrEmpty(txtValue))
                        {
                            NowValue = 0;
                        }
                        else
                        {
                            NowValue = txtValue.ToDouble().ToString("0.#").ToDouble();
                        }

                        if (ModelData != null)
                        {
                            if (ModelData.PriceRatio != NowValue)
                            {
                                EditCommand.Plan_Edit(TheDBKey, SelectedUuid, "PriceRatio", NowValue);
                            }
                        }
                        else if (MultiModel.PriceRatio != NowValue)
                        {
                            MultiModel.PriceRatio = NowValue;
                            EditCommand.Plan_Edit(TheDBKey, SelectedUuid, "PriceRatio", NowValue);
                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Print.Error(ex);
                    }
                };
                // Enter commits through LostFocus by moving focus off the box.
                TheControl.TextBox_MobileRadio.KeyDown += (a, b) =>
                {
                    try
                    {
                        if (EditCheck() == false) { return; }

                        if (Keyboard.IsKeyDown(Key.Enter))
                        {
                            ToResetFocus(TheControl.TextBox_MobileRadio);
                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Print.Error(ex);
                    }
                };

                // Set before the handlers are attached, so this initial assignment raises nothing
                // they would see.
                TheControl.CheckBox_IsNotLimit.IsChecked = false;
                // Ticking the box locks the budget box, shows the unlimited placeholder text and
                // sends budget 0. In single mode a plan whose stored budget is already 0 is not
                // sent again; this covers the box being ticked by SetControlSingle for such a
                // plan.
                TheControl.CheckBox_IsNotLimit.Checked += (a, b) =>
                {
                    try
                    {
                        if (EditCheck() == false) { return; }

                        TheControl.TextBox_Budget.IsEnabled = false;
                        TheControl.TextBox_Budget.Text = "不限";

                        double NowValue = 0;
                        if (ModelData != null)
                        {
                            if (ModelData.Budget != NowValue)
                            {
                                EditCommand.Plan_Edit(TheDBKey, SelectedUuid, "Budget", NowValue);
                            }
                        }
                        else
                        {
                            // Multi mode always sends 0 and records it, so a later blur of a
                            // budget box that rounds to zero compares against 0.
                            MultiModel.Budget = NowValue;
                            EditCommand.Plan_Edit(TheDBKey, SelectedUuid, "Budget", NowValue);
                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Print.Error(ex);
                    }
                };
                // Unticking sends no edit. It only empties and focuses the budget box, and the new
                // budget is committed when that box loses focus. If that blur leaves the box empty
                // or zero, single mode ticks the checkbox again.
                TheControl.CheckBox_IsNotLimit.Unchecked += (a, b) =>
                {
                    try
                    {
                        if (EditCheck() == false) { return; }

                        TheControl.TextBox_Budget.IsEnabled = true;
                        TheControl.TextBox_Budget.Text = "";
                        TheControl.TextBox_Budget.Focus();
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Print.Error(ex);
                    }
                };

                TheControl.Button_Schedule.Content = "投放时间段(点击编辑)";
                // Opens the schedule dialog as a modal window owned by and centred on the main
                // window. In single mode it is seeded with the plan's stored schedule; in multi
                // mode it starts from an empty string.
                TheControl.Button_Schedule.Click += (a, b) =>
                {
                    try
                    {
                        if (EditCheck() == false) { return; }

                        PlanSchedule tHour;
                        if (ModelData != null)
                        {
                            tHour = new PlanSchedule(ModelData.Schedule);
                        }
                        else
                        {
                            tHour = new PlanSchedule("");
                        }
                        //设置父窗体拥有者
                        tHour.Owner = System.Windows.Application.Current.MainWindow;
                        //设置弹出窗体的出现位置，以父窗口为中心
                        tHour.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                        tHour.ShowDialog();
                        // A dialog closed without confirming sends nothing.
                        if (tHour.ReturnResult == false) { return; }
                        string ReturnAllSchedule = tHour.ReturnData;

                        // Single mode sends only a changed schedule string; multi mode always
                        // sends the returned schedule to every selected plan.
                        if (ModelData != null)
                        {
                            if (ModelData.Schedule != ReturnAllSchedule)
                            {
                                EditCommand.Plan_Edit(TheDBKey, SelectedUuid, "Schedule", ReturnAllSchedule);
                            }
                        }
                        else
                        {
                            EditCommand.Plan_Edit(TheDBKey, SelectedUuid, "Schedule", ReturnAllSchedule);
                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Print.Error(ex);
                    }
                };

                TheControl.Button_Regions.Content = "投放地域(点击编辑)";
                // Same flow as the schedule button, but the regions dialog also gets the DB key.
                // It is seeded with the single plan's stored region string, or an empty string in
                // multi mode.
                TheControl.Button_Regions.Click += (a, b) =>
                {
                    try
                    {
                        if (EditCheck() == false) { return; }

                        PlanRegionsEdit TempWindow;
                        if (ModelData != null)
                        {
                            TempWindow = new PlanRegionsEdit(TheDBKey, ModelData.Regions);
                        }
                        else
                        {
                            TempWindow = new PlanRegionsEdit(TheDBKey, "");
                        }
                        //设置父窗体拥有者
                        TempWindow.Owner = System.Windows.Application.Current.MainWindow;
                        //设置弹出窗体的出现位置，以父窗口为中心
                        TempWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                        TempWindow.ShowDialog();
                        if (TempWindow.ReturnResult == false) { return; }
                        string ReturnData = TempWindow.ReturnData;

                        // Regions are compared as raw strings, so only an exact text match counts
                        // as unchanged in single mode; multi mode always sends.
                        if (ModelData != null)
                        {
                            if (ModelData.Regions != ReturnData)
                            {
                                EditCommand.Plan_Edit(TheDBKey, SelectedUuid, "Regions", ReturnData);
                            }
                        }
                        else
                        {
                            EditCommand.Plan_Edit(TheDBKey, SelectedUuid, "Regions", ReturnData);
                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Print.Error(ex);
                    }
                };

                TheControl.Button_NegativeWord.Content = "否定关键词(点击编辑)";
                // The negative-word dialog is given the key and the selected ids rather than
                // stored text, and it returns a NegativeWordModel whose EditType selects how the
                // result is applied.
                TheControl.Button_NegativeWord.Click += (a, b) =>
                {
                    try
                    {
                        if (EditCheck() == false) { return; }

                        PlanNegativeWord TempWindow = new PlanNegativeWord(TheDBKey, SelectedUuid);
                        //设置父窗体拥有者
                        TempWindow.Owner = System.Windows.Application.Current.MainWindow;
                        //设置弹出窗体的出现位置，以父窗口为中心
                        TempWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                        TempWindow.ShowDialog();
                        if (TempWindow.ReturnResult == false) { return; }
                        NegativeWordModel ReturnData = TempWindow.ReturnData;

                        // In single mode, a Common edit is sent as "CommonNegativeWordEdit" only
                        // when at least one of its four add and delete lists is non-empty.
                        if (ModelData != null)
                        {
                            if (ReturnData.EditType == NegativeWordEditType.Common)
                            {
                                if (ReturnData.CommonExactNegativeAdd.Count > 0
                                    || ReturnData.CommonExactNegativeDelete.Count > 0
                                    || ReturnData.CommonNegativeAdd.Count > 0
                                    || ReturnData.CommonNegativeDelete.Count > 0)
                                {
                                    EditCommand.Plan_Edit(TheDBKey, SelectedUuid, "CommonNegativeWordEdit", ReturnData);
                                }
                            }
                            else
                            {
                                // Other edit types carry full replacement lists. These are
                                // serialized and compared with the stored Negative and
                                // ExactNegative strings, so the plan counts as unchanged only when
                                // both serialized texts match exactly.
                                var Negative = JsonHelper.SerializeObject(ReturnData.ReplaceNegative);
                                var ExactNegative = JsonHelper.SerializeObject(ReturnData.ReplaceExactNegative);

                                if (ModelData.Negative != Negative
                                    || ModelData.ExactNegative != ExactNegative)
                                {
                                    EditCommand.Plan_Edit(TheDBKey, SelectedUuid, "NegativeWordEdit", ReturnData);
                                }
                            }
                        }
                        else
                        {
                            // Multi mode sends the whole result as "NegativeWordEdit" whatever its
                            // EditType is.
                            EditCommand.Plan_Edit(TheDBKey, SelectedUuid, "NegativeWordEdit", ReturnData);
                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Print.Error(ex);
                    }
                };

                // Items are CommonControlItem objects showing Text and holding an enum in Value; a
                // null selection leaves the box blank until a single plan is loaded.
                TheControl.ComboBox_Pause.SelectedValuePath = "Value";
                TheControl.ComboBox_Pause.DisplayMemberPath = "Text";
                TheControl.ComboBox_Pause.ItemsSource = CommonDataSource.PauseSource;
                TheControl.ComboBox_Pause.SelectedItem = null;
                TheControl.ComboBox_Pause.SelectionChanged += (a, b) =>
                {
                    try
                    {
                        if (EditCheck() == false) { return; }

                        // Clearing the selection, as ClearControlData and SetControlMulti do,
                        // raises SelectionChanged with a null item, and that case is skipped here.
                        if (TheControl.ComboBox_Pause.SelectedItem != null)
                        {
                            var tItem = TheControl.ComboBox_Pause.SelectedItem as CommonControlItem;
                            EPause NewPause = (EPause)tItem.Value;
                            if (ModelData != null)
                            {
                                if (ModelData.Pause != NewPause)
                                {
                                    EditCommand.Plan_Edit(TheDBKey, SelectedUuid, "Pause", NewPause);
                                }
                            }
                            else
                            {
                                EditCommand.Plan_Edit(TheDBKey, SelectedUuid, "Pause", NewPause);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Print.Error(ex);
                    }
                };

                TheControl.ComboBox_ShowProb.SelectedValuePath = "Value";
                TheControl.ComboBox_ShowProb.DisplayMemberPath = "Text";
                TheControl.ComboBox_ShowProb.ItemsSource = CommonDataSource.ShowProbSource;
                TheControl.ComboBox_ShowProb.SelectedItem = null;
                // Same pattern as the pause box, for the plan's ShowProb value.
                TheControl.ComboBox_ShowProb.SelectionChanged += (a, b) =>
                {
                    try
                    {
                        if (EditCheck() == false) { return; }

                        if (TheControl.ComboBox_ShowProb.SelectedItem != null)
                        {
                            var tItem = TheControl.ComboBox_ShowProb.SelectedItem as CommonControlItem;
                            EShowProb NewShowProb = (EShowProb)tItem.Value;
                            if (ModelData != null)
                            {
                                if (ModelData.ShowProb != NewShowProb)
                                {
                                    EditCommand.Plan_Edit(TheDBKey, SelectedUuid, "ShowProb", NewShowProb);
                                }
                            }
                            else
                            {
                                EditCommand.Plan_Edit(TheDBKey, SelectedUuid, "ShowProb", NewShowProb);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Print.Error(ex);
                    }
                };

                TheControl.ComboBox_BidPrefer.SelectedValuePath = "Value";
                TheControl.ComboBox_BidPrefer.DisplayMemberPath = "Text";
                TheControl.ComboBox_BidPrefer.ItemsSource = CommonDataSource.CampaignBidPreferSource;
                TheControl.ComboBox_BidPrefer.SelectedItem = null;
                // Changing the bid preference first asks for confirmation, naming the chosen
                // preference through its attached binder data. Any answer other than Yes sends
                // nothing and leaves the ratio boxes as they were.
                TheControl.ComboBox_BidPrefer.SelectionChanged += (a, b) =>
                {
                    try
                    {
                        if (EditCheck() == false) { return; }

                        if (TheControl.ComboBox_BidPrefer.SelectedItem != null)
                        {
                            var tItem = TheControl.ComboBox_BidPrefer.SelectedItem as CommonControlItem;
                            EBidPrefer NewBidPrefer = (EBidPrefer)tItem.Value;

                            if (MessageDialog.Show("偏好投放将影响本计划下所有设备类型的关键词出价，是否确认修改为【" + NewBidPrefer.GetAttachBinderData() + "】", "提示", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                            {
                                // A PC preference makes only the PC ratio editable; any other
                                // preference makes only the mobile ratio editable. This matches
                                // the rule SetControlSingle applies when a plan is shown.
                                if (NewBidPrefer == EBidPrefer.PC)
                                {
                                    TheControl.TextBox_MobileRadio.IsEnabled = false;
                                    TheControl.TextBox_PCRadio.IsEnabled = true;
                                }
                                else
                                {
                                    TheControl.TextBox_MobileRadio.IsEnabled = true;
                                    TheControl.TextBox_PCRadio.IsEnabled = false;
                                }

                                if (ModelData != null)
                                {
                                    if (ModelData.BidPrefer != NewBidPrefer)
                                    {
                                        EditCommand.Plan_Edit(TheDBKey, SelectedUuid, "BidPrefer", NewBidPrefer);
                                    }
                                }
                                else
                                {
                                    EditCommand.Plan_Edit(TheDBKey, SelectedUuid, "BidPrefer", NewBidPrefer);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Print.Error(ex);
                    }
                };

                // Cleared here and later filled by SetControlSingle with the online status, or by
                // SetControlMulti with the multi-mode label.
                TheControl.Label_Status.Content = "";

                #endregion 编辑页面事件注册与绑定

                // Reached only when every control above was set up without an exception.
                IsControlInit = true;
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        /// <summary>
        /// 切换视图
        /// </summary>
        /// <param name="aKey"></param>
        public void ToLoadData(DBKey aKey)
        {
            try
            {
                // Cleared before queuing, so edits are refused between the view switch and the end
                // of the queued load.
                IsSelect = false;

                // The key is stored at once, while the queued task reads it only from its own
                // parameter.
                TheDBKey = aKey;
                // A null key queues a state with a null parameter, which ToLoadDataAction treats
                // as a request to clear and disable the panel.
                if (aKey == null)
                {
                    LIFOTaskState LoadTask = new LIFOTaskState(null);
                    TheLoadDataTask.AddTask(LoadTask);
                }
                else
                {
                    // The key is wrapped as the first element of an object array, which is the
                    // shape ToLoadDataAction unpacks.
                    LIFOTaskState LoadTask = new LIFOTaskState(new object[] { TheDBKey });
                    TheLoadDataTask.AddTask(LoadTask);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        /// <summary>
        /// 加载数据的任务
        /// </summary>
        /// <param name="TaskState"></param>
        private void ToLoadDataAction(LIFOTaskState TaskState)
        {
            // TaskCancel is checked before each step, so a cancelled state returns without
            // touching the panel.
            try
            {
                // A null parameter means clear. The panel is emptied and disabled under TaskLock,
                // and IsSelect stays false.
                if (TaskState == null || TaskState.TaskParam == null)
                {
                    if (TaskState.TaskCancel) { return; }
                    lock (TaskLock)
                    {
                        ToClear();
                        EnableControl(false);
                    }
                    return;
                }
                if (TaskState.TaskCancel) { return; }
                // The parameter is the object array built by ToLoadData; its first element is the
                // key.
                var aKey = ((object[])TaskState.TaskParam)[0] as DBKey;
                if (TaskState.TaskCancel) { return; }
                // Loading takes the same lock as clearing, so the two never run at the same time.
                lock (TaskLock)
                {
                    ToLoadDataMethod(aKey);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        /// <summary>
        /// 加载数据的动作
        /// </summary>
        /// <param name="aKey"></param>
        private void ToLoadDataMethod(DBKey aKey)
        {
            // The selection is read fresh at each load and handled in three cases: none, several,
            // or exactly one.
            try
            {
                SelectedUuid = new List<long>();
                if (GetSelectedUuid != null)
                {
                    // The owner's list replaces SelectedUuid; a null result is handled by the
                    // empty case below.
                    SelectedUuid = GetSelectedUuid();
                }

                // No selection clears all state and disables the panel; IsSelect stays false, so
                // edits remain refused.
                if (SelectedUuid == null || SelectedUuid.Count == 0)
                {
                    //设置计划编辑界面不可用
                    ToClear();

                    EnableControl(false);
                }
                else if (SelectedUuid.Count > 1)
                {
                    // In multi mode no plan is shown, so the error list is emptied.
                    EnableControl(true);
                    SetErrorText(null);

                    // For example, ids 5, 9, 12 and 20 give "4_5,12...20". Reloading a selection
                    // with the same key keeps MultiModel and the typed-in control values instead
                    // of blanking them again.
                    string NewMultiKey = GetMultiKey(SelectedUuid);
                    if (MultiKey != NewMultiKey)
                    {
                        MultiKey = NewMultiKey;
                        MultiModel = new MPlan();
                        SetControlMulti();
                    }
                    // A null ModelData makes every handler take its multi-mode branch.
                    ModelData = null;

                    IsSelect = true;
                }
                else if (SelectedUuid.Count == 1)
                {
                    EnableControl(true);
                    // The plan is looked up by its index using the single selected id. When the
                    // lookup returns null, the panel stays enabled without refreshing its values.
                    ModelData = BPlan.GetByIndex(aKey, SelectedUuid[0]);
                    if (ModelData != null)
                    {
                        SetErrorText(ModelData);
                        SetControlSingle(ModelData);
                    }
                    // Leaving multi mode forgets the multi key, so returning to the same
                    // multi-selection later rebuilds MultiModel and blanks the controls.
                    MultiKey = "";
                    MultiModel = null;

                    IsSelect = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        /// <summary>
        /// 创建一个多选模式的key值
        /// </summary>
        /// <returns></returns>
        private string GetMultiKey(List<long> aSelectedUuid)
        {
            // The key holds only the count and sampled ids, not every id. Examples: [7] gives
            // "1_7", [5,9] gives "2_5,9", and for three or more the first, middle (index count/2)
            // and last ids are used. Two selections with equal count and equal sampled ids give
            // the same key. An empty list throws on indexing, which is caught and logged, and ""
            // is returned.
            string Key = "";
            try
            {
                var tCount = aSelectedUuid.Count;
                switch (tCount)
                {
                    case 1:
                        Key = tCount + "_" + aSelectedUuid[0];
                        break;

                    case 2:
                        Key = tCount + "_" + aSelectedUuid[0] + "," + aSelectedUuid[1];
                        break;

                    default:
                        int Middle = tCount / 2;
                        Key = tCount + "_" + aSelectedUuid[0] + "," + aSelectedUuid[Middle] + "..." + aSelectedUuid[tCount - 1];
                        break;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
            return Key;
        }

        /// <summary>
        /// 是否可编辑
        /// </summary>
        /// <returns></returns>
        public bool EditCheck()
        {
            // Every handler calls this first. It returns true only after a complete init and a
            // finished non-empty load, with ids present and a key set.
            try
            {
                if (IsSelect && IsControlInit && SelectedUuid != null && SelectedUuid.Count > 0 && TheDBKey != null)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// 清除视图
        /// </summary>
        public void ToClear()
        {
            // Resets the key, ids and both models, then empties the error list and the controls.
            // IsSelect and the panel's enabled state are left for the caller, which pairs this
            // with EnableControl(false).
            TheDBKey = null;
            SelectedUuid.Clear();

            ModelData = null;
            MultiKey = "";
            MultiModel = null;

            // By the time these control resets run, the key is null and the ids are empty, so any
            // Unchecked or SelectionChanged handlers they raise fail EditCheck.
            SetErrorText(null);
            ClearControlData();
        }

        /// <summary>
        /// 设置控件启用状态
        /// </summary>
        public void EnableControl(bool value)
        {
            try
            {
                // Runs through InvokeHelper on the panel at Normal dispatcher priority. In WPF,
                // disabling the panel also disables its child controls.
                InvokeHelper.Invoke(TheControl, delegate
                {
                    TheControl.IsEnabled = value;
                }, System.Windows.Threading.DispatcherPriority.Normal);
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        /// <summary>
        /// 设置错误提示
        /// </summary>
        /// <param name="aModel"></param>
        private void SetErrorText(MPlan aModel)
        {
            // A null plan empties the error list. Otherwise messages are collected in this order:
            // conflict status, repeat status, then each local status code, with a status of 0
            // meaning no error.
            try
            {
                //设置编辑页面错误显示
                if (aModel == null)
                {
                    InvokeHelper.Invoke(TheControl, delegate
                    {
                        TheControl.Record_Error.ErrorSource = new List<string>();
                    }, System.Windows.Threading.DispatcherPriority.Normal);
                }
                else
                {
                    List<string> errors = new List<string>();
                    // For example, a non-zero conflict status, a zero repeat status and two local
                    // entries give three messages.
                    if (aModel.ConflictsStatus != 0)
                    {
                        errors.Add(ErrorManager.GetValidationResult(aModel.ConflictsStatus).Message);
                    }
                    if (aModel.RepeatStatus != 0)
                    {
                        errors.Add(ErrorManager.GetValidationResult(aModel.RepeatStatus).Message);
                    }
                    // LocalStatus holds a JSON list of LocalStatusModel; a null or empty result
                    // adds nothing.
                    var ListModel = JsonHelper.Deserialize<List<LocalStatusModel>>(aModel.LocalStatus);
                    if (ListModel != null && ListModel.Count > 0)
                    {
                        foreach (var item in ListModel)
                        {
                            errors.Add(ErrorManager.GetValidationResult(item.ErrorCode).Message);
                        }
                    }
                    // A new list is assigned to the error control each time rather than the old
                    // one being changed.
                    InvokeHelper.Invoke(TheControl, delegate
                    {
                        TheControl.Record_Error.ErrorSource = errors;
                    }, System.Windows.Threading.DispatcherPriority.Normal);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        /// <summary>
        /// 清除数据显示
        /// </summary>
        public void ClearControlData()
        {
            try
            {
                // Restores the values that InitControl set, and also disables both ratio boxes and
                // the bid preference box. The budget box's enabled state is not reset here.
                InvokeHelper.Invoke(TheControl, delegate
                {
                    TheControl.TextBox_Name.Text = "";
                    TheControl.TextBox_Budget.Text = "";
                    TheControl.TextBox_PCRadio.Text = "";
                    TheControl.TextBox_MobileRadio.Text = "";

                    TheControl.CheckBox_IsNotLimit.IsChecked = false;
                    TheControl.Button_Schedule.Content = "投放时间段(点击编辑)";
                    TheControl.Button_Regions.Content = "投放地域(点击编辑)";
                    TheControl.Button_NegativeWord.Content = "否定关键词(点击编辑)";

                    TheControl.ComboBox_ShowProb.SelectedItem = null;
                    TheControl.ComboBox_Pause.SelectedItem = null;
                    TheControl.ComboBox_BidPrefer.SelectedItem = null;

                    TheControl.Label_Status.Content = "";

                    // Ratio boxes and the bid preference box stay disabled until a single or multi
                    // load enables them again.
                    TheControl.TextBox_MobileRadio.IsEnabled = false;
                    TheControl.TextBox_PCRadio.IsEnabled = false;
                    TheControl.ComboBox_BidPrefer.IsEnabled = false;
                }, System.Windows.Threading.DispatcherPriority.Normal);
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        /// <summary>
        /// 设置多选显示数据
        /// </summary>
        public void SetControlMulti()
        {
            try
            {
                // Blanks every field for a fresh multi-selection, enables the budget box and the
                // bid preference box, and sets the status label to the multi-mode text. The
                // selected plans are then read with BPlan.GetList inside the dispatched delegate
                // to decide which ratio boxes are editable.
                InvokeHelper.Invoke(TheControl, delegate
                {
                    TheControl.TextBox_Name.Text = "";
                    TheControl.TextBox_Budget.Text = "";
                    TheControl.TextBox_PCRadio.Text = "";
                    TheControl.TextBox_MobileRadio.Text = "";
                    // The budget box may have been left disabled by an unlimited single plan; in
                    // multi mode it starts editable with the checkbox clear.
                    TheControl.TextBox_Budget.IsEnabled = true;

                    TheControl.CheckBox_IsNotLimit.IsChecked = false;
                    TheControl.Button_Schedule.Content = "投放时间段(点击编辑)";
                    TheControl.Button_Regions.Content = "投放地域(点击编辑)";
                    TheControl.Button_NegativeWord.Content = "否定关键词(点击编辑)";

                    TheControl.ComboBox_ShowProb.SelectedItem = null;
                    TheControl.ComboBox_Pause.SelectedItem = null;
                    TheControl.ComboBox_BidPrefer.SelectedItem = null;

                    TheControl.Label_Status.Content = "多选模式";
                    TheControl.ComboBox_BidPrefer.IsEnabled = true;

                    var PlanList = BPlan.GetList(TheDBKey, SelectedUuid);
                    // Example: two PC plans and one mobile plan fall to the last branch, leaving
                    // both boxes editable. A null or empty list leaves both boxes as they were.
                    if (PlanList != null && PlanList.Count > 0)
                    {
                        // When no plan prefers PC, the PC ratio is locked and the mobile ratio is
                        // editable. When all prefer PC, the reverse. Otherwise both stay editable.
                        if (PlanList.All(p => p.BidPrefer != EBidPrefer.PC))
                        {
                            TheControl.TextBox_PCRadio.IsEnabled = false;
                            TheControl.TextBox_MobileRadio.IsEnabled = true;
                        }
                        else if (PlanList.All(p => p.BidPrefer == EBidPrefer.PC))
                        {
                            TheControl.TextBox_PCRadio.IsEnabled = true;
                            TheControl.TextBox_MobileRadio.IsEnabled = false;
                        }
                        else
                        {
                            TheControl.TextBox_MobileRadio.IsEnabled = true;
                            TheControl.TextBox_PCRadio.IsEnabled = true;
                        }
                    }
                }, System.Windows.Threading.DispatcherPriority.Normal);
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        /// <summary>
        /// 设置单选显示数据
        /// </summary>
        /// <param name="aModel"></param>
        public void SetControlSingle(MPlan aModel)
        {
            try
            {
                // Copies one plan into the controls inside a single dispatched delegate. Budget,
                // schedule, regions and negative words each get a label chosen from the stored
                // value, and the three combo boxes select the item whose Value matches the plan.
                InvokeHelper.Invoke(TheControl, delegate
                {
                    TheControl.TextBox_Name.Text = aModel.Name;
                    // A stored budget of 0 is shown as unlimited. Otherwise it is shown with up to
                    // two decimals; for example 200 shows "200" and 1500.5 shows "1500.5".
                    if (aModel.Budget == 0)
                    {
                        TheControl.TextBox_Budget.IsEnabled = false;
                        TheControl.CheckBox_IsNotLimit.IsChecked = true;
                        TheControl.TextBox_Budget.Text = "不限";
                    }
                    else
                    {
                        TheControl.TextBox_Budget.IsEnabled = true;
                        TheControl.CheckBox_IsNotLimit.IsChecked = false;
                        TheControl.TextBox_Budget.Text = aModel.Budget.ToString("0.##");
                    }

                    #region 判断当前的时段

                    if (string.IsNullOrEmpty(aModel.Schedule))
                    {
                        TheControl.Button_Schedule.Content = "投放时间段[全天]";
                    }
                    else
                    {
                        // The schedule label is chosen by comparing the string's hash code with
                        // hash values held in DafaultValueConfig rather than by comparing text. A
                        // hash matching none of them shows the generic click-to-edit label.
                        int tHashCode = aModel.Schedule.GetHashCode();
                        if (tHashCode == DafaultValueConfig.ScheduleNoneHashCode)
                        {
                            TheControl.Button_Schedule.Content = "投放时间段[全天]";
                        }
                        else if (tHashCode == DafaultValueConfig.ScheduleWorkDayHashCode)
                        {
                            TheControl.Button_Schedule.Content = "投放时间段[工作日]";
                        }
                        else if (tHashCode == DafaultValueConfig.ScheduleWeekendHashCode)
                        {
                            TheControl.Button_Schedule.Content = "投放时间段[休息日]";
                        }
                        else if (tHashCode == DafaultValueConfig.ScheduleAllHashCode)
                        {
                            TheControl.Button_Schedule.Content = "投放时间段[自定义]";
                        }
                        else
                        {
                            TheControl.Button_Schedule.Content = "投放时间段(点击编辑)";
                        }
                    }

                    #endregion 判断当前的时段

                    #region 地域

                    // Two exact stored JSON strings map to the two region presets; an empty value
                    // gets the not-set label, and any other value gets the generic label.
                    if (aModel.Regions == @"[""全部地域-默认省份""]")
                    {
                        TheControl.Button_Regions.Content = "投放地域[全国]";
                    }
                    else if (aModel.Regions == @"[""全部地域-默认城市""]")
                    {
                        TheControl.Button_Regions.Content = "投放地域[全城市]";
                    }
                    else if (string.IsNullOrEmpty(aModel.Regions))
                    {
                        TheControl.Button_Regions.Content = "投放地域(未设置,建议编辑)";
                    }
                    else
                    {
                        TheControl.Button_Regions.Content = "投放地域(点击编辑)";
                    }

                    #endregion 地域

                    #region 计划否定词/计划短语否定词

                    // Both fields are JSON string lists, and null results count as empty.
                    var Negative = JsonHelper.Deserialize<List<string>>(aModel.Negative);
                    var ExactNegative = JsonHelper.Deserialize<List<string>>(aModel.ExactNegative);
                    if ((Negative == null || Negative.Count == 0)
                        && (ExactNegative == null || ExactNegative.Count == 0))
                    {
                        TheControl.Button_NegativeWord.Content = "否定关键词(点击编辑)";
                    }
                    else
                    {
                        int NegativeCount = Negative == null ? 0 : Negative.Count;
                        int ExactNegativeCount = ExactNegative == null ? 0 : ExactNegative.Count;
                        // The label shows the Negative count first and the ExactNegative count
                        // second; for example, 3 and 0 show "(3-0)".
                        var ButtonTitle = string.Format("否定关键词({0}-{1})", NegativeCount, ExactNegativeCount);
                        TheControl.Button_NegativeWord.Content = ButtonTitle;
                    }

                    #endregion 计划否定词/计划短语否定词

                    #region ComboBox_Pause

                    // Selects the first item whose Value equals the plan's value; if none matches,
                    // the previous selection stays.
                    foreach (CommonControlItem item in TheControl.ComboBox_Pause.ItemsSource)
                    {
                        if ((EPause)item.Value == aModel.Pause)
                        {
                            TheControl.ComboBox_Pause.SelectedItem = item;
                            break;
                        }
                    }

                    #endregion ComboBox_Pause

                    #region ComboBox_ShowProb

                    foreach (CommonControlItem item in TheControl.ComboBox_ShowProb.ItemsSource)
                    {
                        if ((EShowProb)item.Value == aModel.ShowProb)
                        {
                            TheControl.ComboBox_ShowProb.SelectedItem = item;
                            break;
                        }
                    }

                    #endregion ComboBox_ShowProb

                    // Both ratio texts are filled first, and then the one not used by the plan's
                    // bid preference is blanked and disabled below.
                    TheControl.TextBox_PCRadio.Text = aModel.PCPriceRatio.ToString();
                    TheControl.TextBox_MobileRadio.Text = aModel.PriceRatio.ToString();
                    // The bid preference box is editable only for a plan whose Tag is
                    // ETagType.Add.
                    if (aModel.Tag == ETagType.Add)
                    {
                        TheControl.ComboBox_BidPrefer.IsEnabled = true;
                    }
                    else
                    {
                        TheControl.ComboBox_BidPrefer.IsEnabled = false;
                    }
                    // A PC preference keeps only the PC ratio; any other preference keeps only the
                    // mobile ratio, using the same rule as the bid preference handler.
                    if (aModel.BidPrefer == EBidPrefer.PC)
                    {
                        TheControl.TextBox_MobileRadio.Text = "";
                        TheControl.TextBox_MobileRadio.IsEnabled = false;
                        TheControl.TextBox_PCRadio.IsEnabled = true;
                    }
                    else
                    {
                        TheControl.TextBox_PCRadio.Text = "";
                        TheControl.TextBox_MobileRadio.IsEnabled = true;
                        TheControl.TextBox_PCRadio.IsEnabled = false;
                    }
                    // The bid preference is selected last, after the ratio boxes are set.
                    foreach (CommonControlItem item in TheControl.ComboBox_BidPrefer.ItemsSource)
                    {
                        if ((EBidPrefer)item.Value == aModel.BidPrefer)
                        {
                            TheControl.ComboBox_BidPrefer.SelectedItem = item;
                            break;
                        }
                    }

                    // The status label shows the attached binder data of the plan's OnlineStatus.
                    TheControl.Label_Status.Content = EnumExtensions.GetAttachBinderData(aModel.OnlineStatus);
                }, System.Windows.Threading.DispatcherPriority.Normal);
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        /// <summary>
        /// 重设焦点
        /// </summary>
        /// <param name="fe"></param>
        private void ToResetFocus(FrameworkElement fe)
        {
            // Moves focus away from an element by walking up its logical parents to the first
            // focusable one. That ancestor is then made the focused element of the element's focus
            // scope, which raises LostFocus on the text box that held focus.
            try
            {
                if (TheControl != null)
                {
                    InvokeHelper.Invoke(TheControl, delegate
                    {
                        //键盘事件
                        FrameworkElement nextFocus = (FrameworkElement)fe.Parent;
                        // Ancestors that are not focusable are skipped. If the walk runs out of
                        // parents, null is passed as the element to focus.
                        while (nextFocus != null && nextFocus is IInputElement && !((IInputElement)nextFocus).Focusable)
                        {
                            nextFocus = (FrameworkElement)nextFocus.Parent;
                        }

                        FocusManager.SetFocusedElement(FocusManager.GetFocusScope(fe), nextFocus);
                    }, System.Windows.Threading.DispatcherPriority.Normal);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }
    }
}
