/*
 * Dialog for creating a new plan under a given DBKey. Init binds the handlers and fills the combo
 * boxes. The negative-word, schedule and regions buttons each open a child dialog; a confirmed
 * result is kept in a field and summarized on the button label. Both save buttons build an MPlan
 * with ToModel and check it with ToValidation. On success they start AddCommand.AddPlanZip and
 * hide the window, and the completion callback later closes it; the save-and-continue variant
 * first passes the returned ids to AddCommand.PlanFilter. Each handler catches and logs its own
 * errors instead of throwing them.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

using Editor.Application.Command;
using Editor.Application.Manager;
using Editor.Application.Operate.Advanced;
using Editor.BLL.EditorDB;
using Editor.Domain;
using Editor.Domain.CommEnum;
using Editor.Domain.Common;
using Editor.Domain.Config;
using Editor.Domain.EditorDB;
using Editor.Domain.Error;

using Pro.Common;
using Pro.ExControls.Windows;

namespace Editor.Application.Operate.Add
{
    /// <summary>
    /// PlanAdd.xaml 的交互逻辑
    /// </summary>
    public partial class PlanAdd : PopupWindow
    {
        /// <summary>
        /// Current negative-word selection; it is passed into AddNegativeWord and replaced by that
        /// dialog's ReturnData when the user confirms.
        /// </summary>
        private AddNegativeWordModel newFiltCondiiton = new AddNegativeWordModel(); //否定条件
        /// <summary>
        /// Initial schedule value handed to PlanSchedule and copied into the model unchanged if the
        /// user never edits it.
        /// </summary>
        private string newSchedule = "2468AE"; //播放时间
        /// <summary>
        /// Region selection, starting empty; it is replaced only by a confirmed PlanRegionsEdit
        /// result.
        /// </summary>
        private string newRegions = "";
        /// <summary>
        /// No control in this window changes this field, so ToModel always writes this initial
        /// empty value into ExcludeIps.
        /// </summary>
        private string newExcludeIps = "";

        /// <summary>
        /// Database key shared by the child dialogs, validation and AddCommand calls; it is set
        /// once in the constructor.
        /// </summary>
        private DBKey mKey = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public PlanAdd(DBKey aKey)
        {
            // Must run before Init, because Init dereferences the named controls that the XAML
            // creates.
            InitializeComponent();
            mKey = aKey;

            Init();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            try
            {
                // The Checked handler is bound before IsChecked is set to true further down, so
                // that assignment runs it and disables the budget box with its placeholder text.
                this.CheckBox_Budget.Checked += new RoutedEventHandler(this.CheckBox_Budget_Checked); //将事件和事件处理函数绑定
                this.CheckBox_Budget.Unchecked += new RoutedEventHandler(this.CheckBox_Budget_UnChecked); //将事件和事件处理函数绑定
                this.Button_NegativeWork.Click += new System.Windows.RoutedEventHandler(this.Button_NegativeWork_Click);
                this.Button_Schedule.Click += new RoutedEventHandler(this.Button_Schedule_Click);
                this.Button_Regions.Click += new RoutedEventHandler(this.Button_Regions_Click);
                this.Button_Save.Click += new RoutedEventHandler(this.Button_Save_Click); //将事件和事件处理函数绑定
                this.Button_Cancel.Click += new RoutedEventHandler(this.Button_Cancel_Click);
                this.Button_SaveContinue.Click += Button_SaveContinue_Click;

                // Each combo box shows an item's Text and yields its Value; index 0 becomes the
                // initial choice.
                this.ComboBox_Pause.SelectedValuePath = "Value";
                this.ComboBox_Pause.DisplayMemberPath = "Text";
                this.ComboBox_Pause.ItemsSource = CommonDataSource.PauseSource;
                this.ComboBox_Pause.SelectedIndex = 0;

                this.ComboBox_ShowProb.SelectedValuePath = "Value";
                this.ComboBox_ShowProb.DisplayMemberPath = "Text";
                this.ComboBox_ShowProb.ItemsSource = CommonDataSource.ShowProbSource;
                this.ComboBox_ShowProb.SelectedIndex = 0;

                this.ComboBox_BidPrefer.SelectedValuePath = "Value";
                this.ComboBox_BidPrefer.DisplayMemberPath = "Text";
                this.ComboBox_BidPrefer.ItemsSource = CommonDataSource.CampaignBidPreferSource;
                this.ComboBox_BidPrefer.SelectedIndex = 0;
                // SelectionChanged is attached only after SelectedIndex = 0, so the handler does
                // not run for the initial selection; the two IsEnabled lines at the end of Init
                // set the matching starting state by hand.
                this.ComboBox_BidPrefer.SelectionChanged += new SelectionChangedEventHandler(this.ComboBox_BidPrefer_SelectionChanged);


                this.Button_Schedule.Content = StaticString.ButtonScheduleAll;
                this.Button_Regions.Content = StaticString.ButtonRegionsAll;

                this.Button_NegativeWork.Content = "无";

                this.CheckBox_Budget.IsChecked = true;

                // Starting state for the bid-preference choice: the general ratio box is enabled
                // and the PC ratio box is disabled.
                this.TextBox_PCPriceRatio.IsEnabled = false;
                this.TextBox_PriceRatio.IsEnabled = true;
            }
            catch (Exception E)
            {
                LogHelper.Print.Error(E);
            }
        }

        /// <summary>
        /// 取消按钮
        /// </summary>
        private void Button_Cancel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception E)
            {
                LogHelper.Print.Error(E);
            }
        }

        /// <summary>
        /// 修改否定条件按钮
        /// </summary>
        private void Button_NegativeWork_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                AddNegativeWord tAddNegativeWord = new AddNegativeWord(mKey, newFiltCondiiton);
                tAddNegativeWord.Owner = System.Windows.Application.Current.MainWindow; //设置父窗口
                tAddNegativeWord.WindowStartupLocation = WindowStartupLocation.CenterOwner; //窗口居中
                tAddNegativeWord.ShowDialog();

                // A cancelled dialog leaves both the stored conditions and the label unchanged.
                if (!tAddNegativeWord.ReturnResult) return;

                newFiltCondiiton = tAddNegativeWord.ReturnData;

                // Counts the broad and exact lists, treating a null model or a null list as zero.
                int nTmpNegative = 0;
                int nTmpExactNegative = 0;

                if (newFiltCondiiton != null)
                {
                    if (newFiltCondiiton.Negative != null && newFiltCondiiton.Negative.Count > 0)
                    {
                        nTmpNegative = newFiltCondiiton.Negative.Count;
                    }

                    if (newFiltCondiiton.ExactNegative != null && newFiltCondiiton.ExactNegative.Count > 0)
                    {
                        nTmpExactNegative = newFiltCondiiton.ExactNegative.Count;
                    }
                }

                // With both counts zero, the label falls back to the none text.
                if (nTmpNegative == 0 && nTmpExactNegative == 0)
                {
                    this.Button_NegativeWork.Content = "无";
                    return;
                }

                // For example, 3 broad and 2 exact words give the label "广:3;精:2".
                string tName = string.Format("广:{0};精:{1}", nTmpNegative, nTmpExactNegative);

                this.Button_NegativeWork.Content = tName;
            }
            catch (Exception E) { LogHelper.Print.Error(E); }
        }

        /// <summary>
        /// 修改投放地域按钮
        /// </summary>
        private void Button_Regions_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                PlanRegionsEdit tPlanRegionsEdit = new PlanRegionsEdit(mKey, newRegions);
                tPlanRegionsEdit.Owner = System.Windows.Application.Current.MainWindow; //设置父窗口
                tPlanRegionsEdit.WindowStartupLocation = WindowStartupLocation.CenterOwner; //窗口居中
                tPlanRegionsEdit.ShowDialog();

                // A cancelled dialog keeps the previous regions and label.
                if (!tPlanRegionsEdit.ReturnResult) return;

                newRegions = tPlanRegionsEdit.ReturnData;

                // Sentinel values are matched before the empty check, so only a result that is
                // neither preset nor empty counts as custom.
                if (newRegions == ButtonRegionsDefault.Nationwide)
                {
                    this.Button_Regions.Content = StaticString.ButtonRegionsAll;
                }
                else if (newRegions == ButtonRegionsDefault.ProvinceMunicipalities)
                {
                    this.Button_Regions.Content = StaticString.ButtonRegionsOnlyProvinceMunicipalities;
                }
                else if (string.IsNullOrEmpty(newRegions))
                {
                    this.Button_Regions.Content = StaticString.ButtonNoButtonRegions;
                }
                else
                {
                    this.Button_Regions.Content = StaticString.ButtonRegionsCustom;
                }

            }
            catch (Exception E) { LogHelper.Print.Error(E); }
        }

        /// <summary>
        /// 修改投放时段按钮
        /// </summary>
        private void Button_Schedule_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                PlanSchedule tPlanSchedule = new PlanSchedule(newSchedule);
                tPlanSchedule.Owner = System.Windows.Application.Current.MainWindow; //设置父窗口
                tPlanSchedule.WindowStartupLocation = WindowStartupLocation.CenterOwner; //窗口居中
                tPlanSchedule.ShowDialog();

                // A cancelled dialog keeps the previous schedule and label.
                if (!tPlanSchedule.ReturnResult) return;

                newSchedule = tPlanSchedule.ReturnData;

                // An empty result gets its own label before any hashing is attempted.
                if (string.IsNullOrEmpty(newSchedule))
                {
                    this.Button_Schedule.Content = StaticString.ButtonNoButtonSchedule;
                    return;
                }

                // The schedule string is classified by comparing its string hash with the preset
                // hashes in DafaultValueConfig; any hash that matches no preset is labelled
                // custom.
                int tHashCode = newSchedule.GetHashCode();

                if (tHashCode == DafaultValueConfig.ScheduleAllHashCode)
                {
                    this.Button_Schedule.Content = StaticString.ButtonScheduleAll;
                }
                else if (tHashCode == DafaultValueConfig.ScheduleWorkDayHashCode)
                {
                    this.Button_Schedule.Content = StaticString.ButtonScheduleWorkDay;
                }
                else if (tHashCode == DafaultValueConfig.ScheduleWeekendHashCode)
                {
                    this.Button_Schedule.Content = StaticString.ButtonScheduleWeekend;
                }
                else if (tHashCode == DafaultValueConfig.ScheduleNoneHashCode)
                {
                    this.Button_Schedule.Content = StaticString.ButtonScheduleNone;
                }
                else
                {
                    this.Button_Schedule.Content = StaticString.ButtonScheduleCustom;
                }
            }
            catch (Exception E) { LogHelper.Print.Error(E); }
        }

        /// <summary>
        /// 保存按钮-有保存，没有否定
        /// </summary>
        private void Button_Save_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // ToModel catches its own exceptions, so a partly filled model can still reach
                // validation here.
                MPlan tModel = ToModel(mKey);

                if (ToValidation(tModel))
                {
                    // The window is hidden rather than closed so that the completion callback can
                    // close it later; if validation fails, the window stays visible for
                    // correction.
                    AddCommand.AddPlanZip(mKey, tModel, OnFinishionAction);
                    this.Hide();
                }
            }
            catch (Exception E) { LogHelper.Print.Error(E); }
        }

        /// <summary>
        /// 保存按钮-有保存继续添加
        /// </summary>
        private void Button_SaveContinue_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MPlan tModel = ToModel(mKey);

                if (ToValidation(tModel))
                {
                    // Same flow as plain save, but the completion callback runs PlanFilter on the
                    // returned ids before closing.
                    AddCommand.AddPlanZip(mKey, tModel, OnFinishionActionContinue);
                    this.Hide();
                }
            }
            catch (Exception E) { LogHelper.Print.Error(E); }
        }

        /// <summary>
        /// 编辑不限定预算按钮
        /// </summary>
        private void CheckBox_Budget_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Checked means no budget limit; ToModel then stores 0 and ignores this text.
                this.TextBox_Budget.IsEnabled = false;
                this.TextBox_Budget.Text = "不限定预算";
            }
            catch (Exception E) { LogHelper.Print.Error(E); }
        }

        /// <summary>
        /// 编辑不限定预算按钮
        /// </summary>
        private void CheckBox_Budget_UnChecked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clears the placeholder and focuses the box so the user can type a budget, which
                // ToModel parses.
                this.TextBox_Budget.IsEnabled = true;
                this.TextBox_Budget.Text = "";
                this.TextBox_Budget.Focus();
            }
            catch (Exception E) { LogHelper.Print.Error(E); }
        }

        /// <summary>
        /// 切换PC出价，移动出价，改变控件的状态
        /// </summary>
        private void ComboBox_BidPrefer_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // PC enables only the PC ratio box; any other preference enables only the general
            // ratio box. ToModel later sets the unused ratio to -1.
            if (this.ComboBox_BidPrefer.SelectedItem != null)
            {
                var tItem = this.ComboBox_BidPrefer.SelectedItem as CommonControlItem;
                if ((EBidPrefer)tItem.Value == EBidPrefer.PC)
                {
                    this.TextBox_PriceRatio.IsEnabled = false;
                    this.TextBox_PCPriceRatio.IsEnabled = true;
                }
                else
                {
                    this.TextBox_PriceRatio.IsEnabled = true;
                    this.TextBox_PCPriceRatio.IsEnabled = false;
                }
            }
        }


        /// <summary>
        /// 保存校验
        /// </summary>
        /// <param name="aModel">模型时间</param>
        public bool ToValidation(MPlan aModel)
        {
            try
            {
                // Any non-empty result list fails the save; only the first message is shown to the
                // user.
                List<ValidResult> tValidResults = BPlan.ToValid(mKey, aModel, null, false);

                if (tValidResults != null && tValidResults.Count > 0)
                {
                    MessageDialog.Show(tValidResults[0].Message);
                    return false;
                }

                return true;
            }
            catch (Exception E)
            {
                LogHelper.Print.Error(E);
                // An exception during validation is treated as a failure, so nothing is saved.
                return false;
            }
        }

        /// <summary>
        /// 静态封装-转换界面中的控件到模型
        /// </summary>
        private MPlan ToModel(DBKey aKey)
        {
            // Created before the try so that it is returned even when a later step throws; the
            // fields filled up to that point stay set.
            MPlan tModel = new MPlan();
            try
            {
                // Defaults are applied first, and the fields below overwrite them with values from
                // the form.
                BPlan.SetAddDefault(aKey, tModel); //设置计划必填的默认数据

                //计划名称
                tModel.Name = TextBox_Name.Text.Trim();

                //预算
                var tTmpBudget = 0.0;
                //预算
                if (this.CheckBox_Budget.IsChecked == true) tTmpBudget = 0;
                else
                {
                    // Parses the typed budget and rounds it to two decimals through an F2 string:
                    // "12.3456" parses to 12.3456, formats to "12.35", and becomes 12.35.
                    tTmpBudget = MyConvert.ToDouble(this.TextBox_Budget.Text);
                    tTmpBudget = MyConvert.ToDouble(tTmpBudget.ToString("F2"));
                }
                tModel.Budget = tTmpBudget;

                //否定条件
                if (newFiltCondiiton.Negative == null || newFiltCondiiton.Negative.Count == 0)
                {
                    // An empty or null list is stored as an empty string; otherwise the list is
                    // stored as JSON.
                    tModel.Negative = "";
                }
                else
                {
                    tModel.Negative = JsonHelper.SerializeObject(newFiltCondiiton.Negative);
                }

                if (newFiltCondiiton.ExactNegative == null || newFiltCondiiton.ExactNegative.Count == 0)
                {
                    tModel.ExactNegative = "";
                }
                else
                {
                    tModel.ExactNegative = JsonHelper.SerializeObject(newFiltCondiiton.ExactNegative);
                }

                //投放时段 Schedule
                tModel.Schedule = this.newSchedule;

                //投放地域
                tModel.Regions = this.newRegions;

                //投放屏蔽IP
                tModel.ExcludeIps = this.newExcludeIps;


                //展现方式
                CommonControlItem tCommonControlItem = null;
                // Preferred is used when no CommonControlItem is selected; the same fallback
                // pattern follows for pause (enable) and bid preference (Mobile).
                EShowProb tEShowProb = EShowProb.Preferred;
                tCommonControlItem = this.ComboBox_ShowProb.SelectedItem as CommonControlItem;
                if (tCommonControlItem != null)
                {
                    tEShowProb = (EShowProb)tCommonControlItem.Value;
                }
                tModel.ShowProb = tEShowProb;



                //推广计划的启停状态
                CommonControlItem tPauseItem = null;
                EPause tEPause = EPause.enable;
                tPauseItem = this.ComboBox_Pause.SelectedItem as CommonControlItem;
                if (tPauseItem != null)
                {
                    tEPause = (EPause)(tPauseItem.Value);
                }
                tModel.Pause = tEPause;


                // Both ratios are parsed and rounded to two decimals like the budget, whichever
                // box is enabled; the unused one is overwritten with -1 below.
                double tPriceRatio = 0.0;
                tPriceRatio = MyConvert.ToDouble(this.TextBox_PriceRatio.Text);
                tPriceRatio = MyConvert.ToDouble(tPriceRatio.ToString("F2"));
                tModel.PriceRatio = tPriceRatio;

                double tPCPriceRatio = 0.0;
                tPCPriceRatio = MyConvert.ToDouble(this.TextBox_PCPriceRatio.Text);
                tPCPriceRatio = MyConvert.ToDouble(tPCPriceRatio.ToString("F2"));
                tModel.PCPriceRatio = tPCPriceRatio;


                //单元出价方式
                CommonControlItem tBidPreferItem = null;
                EBidPrefer tEBidPrefer = EBidPrefer.Mobile;
                tBidPreferItem = this.ComboBox_BidPrefer.SelectedItem as CommonControlItem;
                if (tBidPreferItem != null)
                {
                    tEBidPrefer = (EBidPrefer)tBidPreferItem.Value;
                }
                tModel.BidPrefer = tEBidPrefer;

                // The ratio that does not apply is marked -1: Mobile keeps PriceRatio and sets
                // PCPriceRatio to -1, while PC does the reverse.
                if (tModel.BidPrefer == EBidPrefer.Mobile)
                {
                    tModel.PCPriceRatio = -1;
                }
                else
                {
                    tModel.PriceRatio = -1;
                }

                // These two calls run last, after every field, including the -1 ratio marker, has
                // its final value.
                BPlan.UpdateRepeat(tModel);

                BPlan.UpdateBak(tModel);
            }
            catch (Exception E)
            {
                LogHelper.Print.Error(E);
            }
            return tModel;
        }

        /// <summary>
        /// 关闭状态
        /// </summary>
        private void OnFinishionAction(List<long> uuids)
        {
            try
            {
                // Passes TrueClose to InvokeHelper.InvokeOnCheck with this window and Normal
                // dispatcher priority; the id list is not used on this path.
                InvokeHelper.InvokeOnCheck(this, this.TrueClose, DispatcherPriority.Normal);
            }
            catch (Exception E) { LogHelper.Print.Error(E); }
        }

        /// <summary>
        /// 关闭状态
        /// </summary>
        private void OnFinishionActionContinue(List<long> uuids)
        {
            try
            {
                // A null id list skips PlanFilter, but the window is still closed.
                if (uuids != null)
                {
                    AddCommand.PlanFilter(mKey, uuids);
                }
                InvokeHelper.InvokeOnCheck(this, this.TrueCloseContinue, DispatcherPriority.Normal);
            }
            catch (Exception E) { LogHelper.Print.Error(E); }
        }

        /// <summary>
        /// 关闭
        /// </summary>
        private void TrueClose()
        {
            // Ends the dialog hidden by the save handler.
            this.Close();
        }

        /// <summary>
        /// 关闭
        /// </summary>
        private void TrueCloseContinue()
        {
            this.Close();
        }
    }
}
