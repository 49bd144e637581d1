/*
 * Runs a popup dialog where the user picks either an unlimited budget or a daily budget amount,
 * and hands the choice back through public fields. The constructor builds the controls, then Init
 * wires the button and radio events and preselects the radio button that matches the passed budget
 * type. Confirm runs CheckValidity, which writes the type and amount into ReturnData and reports
 * success; only then is ReturnResult set true before the window closes. Cancel closes while
 * ReturnResult stays false.
 */
using Editor.Application.Operate.Advanced;

namespace Editor.Application.Operate.Advanced
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Threading;
    using Editor.Domain.CommEnum;
    using Editor.Domain.Common;
    using Pro.Common;
    using Editor.Domain.EditorDB;

    /// <summary>
    /// 预算
    /// </summary>
    public partial class AccountBudget : Pro.ExControls.Windows.PopupWindow
    {
        private DBKey _KeyData;

        /// <summary>
        /// 是否更新
        /// </summary>
        public bool ReturnResult = false;

        /// <summary>
        /// 更新值
        /// </summary>
        public MAccount ReturnData = new MAccount();

        public AccountBudget(DBKey aKey, EBudgetType aBudgetType, double aBudget)
            : base()
        {
            // Must run before Init, because Init reads the named controls such as Button_Sure and
            // RadioButton_Day, which are created here.
            this.InitializeComponent();

            this._KeyData = aKey;
            this.Init(aBudgetType, aBudget);
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        private void Init(EBudgetType aBudgetType, double aBudget)
        {
            //在这里处理显示信息
            InvokeHelper.Invoke(this, () =>
            {
                //绑定按钮和选项的事件
                this.Button_Sure.Click += new System.Windows.RoutedEventHandler(this.Button_Sure_Click);
                this.Button_Cancle.Click += new System.Windows.RoutedEventHandler(this.Button_Cancel_Click);
                this.RadioButton_Day.Checked += new System.Windows.RoutedEventHandler(this.RadioButton_Day_Checked);
                this.RadioButton_NoLimit.Checked += new System.Windows.RoutedEventHandler(this.RadioButton_NoLimit_Checked);

                // Handlers are attached above before IsChecked is set here, so checking a radio
                // button raises Checked and its handler sets the initial visibility of the amount
                // controls. A type matching neither case checks no radio button.
                switch (aBudgetType)
                {
                    case EBudgetType.Unlimited:
                        this.RadioButton_NoLimit.IsChecked = true;
                        this.TextBox_Budget.Text = "";
                        break;
                    // For EBudgetType.Daily the current amount is shown as text, e.g. 300 shows
                    // "300" and 1500.5 shows "1500.5".
                    case EBudgetType.Daily:
                        this.RadioButton_Day.IsChecked = true;
                        this.TextBox_Budget.Text = aBudget.ToString();
                        break;
                }
            }, System.Windows.Threading.DispatcherPriority.Normal);
        }

        /// <summary>
        /// 提示
        /// </summary>
        /// <param name="message">提示内容</param>
        private void ShowTips(string message)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    this.TextBlock_Tip.Visibility = System.Windows.Visibility.Visible;
                    // The tip is made visible even when the message is empty.
                    this.TextBlock_Tip.Content = message;
                }, System.Windows.Threading.DispatcherPriority.Normal);
            }
            catch (Exception ex)
            {
                this.EventLog.Error(ex);
            }
        }

        /// <summary>
        /// 检查数值合法性
        /// </summary>
        private bool CheckValidity()
        {
            // Stays false unless the delegate assigns it, so the return at the end reports failure
            // if validation never ran.
            bool resu = false;
            try
            {
                InvokeHelper.Invoke(this, () =>
                {
                    if (this.RadioButton_Day.IsChecked == true)
                    {
                        double budget = 0;
                        budget = MyConvert.ToDouble(this.TextBox_Budget.Text);
                        // Both bounds are inclusive: 10 and 500000 pass, while 9.99 and 500000.01
                        // are rejected with a range message.
                        if (budget < 10 || budget > 500000)
                        {
                            ShowTips("预算有效范围10-50万");
                            resu = false;
                            // Leaves only the delegate. ReturnData is untouched and false is
                            // returned, so the confirm handler keeps the dialog open.
                            return;
                        }
                        this.ReturnData.BudgetType = EBudgetType.Daily;
                        this.ReturnData.Budget = budget;
                        resu = true;
                    }
                    else
                    {
                        // The unlimited choice always stores amount 0, whatever text remains in
                        // the box.
                        this.ReturnData.BudgetType = EBudgetType.Unlimited;
                        this.ReturnData.Budget = 0;
                        resu = true;
                    }
                }, System.Windows.Threading.DispatcherPriority.Normal);
            }
            catch (Exception ex)
            {
                // An exception counts as invalid input, so the dialog stays open.
                this.EventLog.Error(ex);
                return false;
            }

            return resu;
        }

        /// <summary>
        /// 不限预算
        /// </summary>
        private void RadioButton_NoLimit_Checked(object a, RoutedEventArgs b)
        {
            try
            {
                // No amount is needed for an unlimited budget, so the box and its label are
                // hidden; the typed text is kept.
                this.TextBox_Budget.Visibility = Visibility.Hidden;
                this.TextBlock_Tip.Visibility = Visibility.Hidden;
                this.Label_Budget.Visibility = Visibility.Hidden;
                // ShowTips sets the tip visible again, so it ends up shown with empty content,
                // which clears any earlier range message.
                ShowTips("");
            }
            catch (Exception ex)
            {
                this.EventLog.Error(ex);
            }
        }

        /// <summary>
        /// 设置日限额控件显示
        /// </summary>
        private void RadioButton_Day_Checked(object a, RoutedEventArgs b)
        {
            try
            {
                this.TextBox_Budget.Visibility = Visibility.Visible;
                this.TextBlock_Tip.Visibility = Visibility.Hidden;
                this.Label_Budget.Visibility = Visibility.Visible;
                // The same label is shared with the monthly handler, so its text shows which limit
                // is being entered.
                this.Label_Budget.Content = "日限额";
            }
            catch (Exception ex)
            {
                this.EventLog.Error(ex);
            }
        }

        /// <summary>
        /// 设置月限额控件显示
        /// </summary>
        private void RadioButton_Month_Checked(object a, RoutedEventArgs b)
        {
            try
            {
                this.TextBox_Budget.Visibility = Visibility.Visible;
                this.TextBlock_Tip.Visibility = Visibility.Hidden;
                this.Label_Budget.Visibility = Visibility.Visible;
                // Same visibility as the daily handler; only the label text differs.
                this.Label_Budget.Content = "月限额";
            }
            catch (Exception ex)
            {
                this.EventLog.Error(ex);
            }
        }

        /// <summary>
        /// 取消
        /// </summary>
        private void Button_Cancel_Click(object a, RoutedEventArgs b)
        {
            try
            {
                // ReturnResult is left false here, so the caller can tell a cancel from a confirm.
                this.Close();
            }
            catch (Exception ex)
            {
                this.EventLog.Error(ex);
            }
        }

        /// <summary>
        /// 确定
        /// </summary>
        private void Button_Sure_Click(object a, RoutedEventArgs b)
        {
            try
            {
                // Closes only after validation passes; on failure the tip shows the range message
                // and the user can correct the amount.
                if (CheckValidity() == true)
                {
                    // Set before Close so the value is already in place when the caller reads the
                    // result.
                    this.ReturnResult = true;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                this.EventLog.Error(ex);
            }
        }
    }
}
