/*
 * Drives an AccountEdit control for one account at a time. The constructor wires the control's
 * buttons and label to handlers. ToLoadData then stores the account's key and record in two fields
 * and fills the control through InvokeHelper. Each button handler opens a modal dialog owned by
 * the main window and, when the dialog returns a different value, passes it to
 * EditCommand.Account_Edit under a column name. ToSetStatus refreshes only the status text of the
 * loaded account, and ToClear drops the stored state and blanks the displayed values. The load,
 * status and clear paths hold _LockObject while they read or write the two fields.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using System.Collections.Generic;
using System.Linq;
using Editor.Application.Command;
using Editor.Application.Manager;
using Editor.Application.Operate.Advanced;
using Editor.BLL;
using Editor.BLL.EditorDB;
using Editor.Domain;
using Editor.Domain.CommEnum;
using Editor.Domain.Common;
using Editor.Domain.EditorDB;
using Editor.Domain.SQL.Model;
using Privonex.MainSDK;
using Privonex.MainSDK.Models;
using Pro.Common;
using Pro.ExControls.AttachedProperty;
using Pro.ExControls.Windows;


namespace Editor.Application.Operate.EditPanel
{
    /// <summary>
    /// 账户详情界面
    /// </summary>
    public class AccountEditHelper
    {
        /// <summary>
        /// Set once in the constructor; every handler and loader writes to this control's child
        /// elements.
        /// </summary>
        private AccountEdit _MainControl;

        /// <summary>
        /// Set by ToLoadData as soon as a non-null key arrives, even when the account lookup then
        /// fails, so it can be non-null while _LastAccount is null.
        /// </summary>
        private DBKey _LastDBKey;
        /// <summary>
        /// The handlers that edit, restore, refresh or list domains need both this and _LastDBKey
        /// to be non-null, so a failed load leaves those buttons inert.
        /// </summary>
        private MAccount _LastAccount;

        /// <summary>
        /// Used only as the monitor for the lock statements in ToLoadData, ToSetStatus and ToClear.
        /// </summary>
        private readonly object _LockObject = MyTools.NewGuid();

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public AccountEditHelper(AccountEdit aControl)
        {
            _MainControl = aControl;
            InitControl();
        }

        private void InitControl()
        {
            try
            {
                this._MainControl.Button_Budget.Click += Budget_Click;
                this._MainControl.Button_ExcludeIps.Click += ExcludeIps_Click;

                this._MainControl.Button_Regions.Click += Regions_Click;
                this._MainControl.button_Refresh.Click += button_Refresh_Click;
                this._MainControl.button_Restore.Click += button_Restore_Click;
                this._MainControl.Button_Domain.Click += Button_Domain_Click;

                // Label has no Click event, so a mouse press is used instead. A RoutedEventArgs
                // handler is accepted here because the event's argument type derives from
                // RoutedEventArgs.
                this._MainControl.Lable_UserLevel.PreviewMouseDown += Lable_UserLevel_PreviewMouseDown;

            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }
        #endregion

        #region 中间ui调用

        private void Button_Domain_Click(object a, RoutedEventArgs b)
        {
            try
            {
                if (_LastDBKey == null || _LastAccount == null) return;

                // Domain and OpenDomain hold JSON string arrays, and either may fail to yield a
                // list, hence the null checks. For example, ["a","b"] and ["b","c"] merge to three
                // distinct entries, and those three reach the dialog.
                List<string> manageDomains = JsonHelper.Deserialize<List<string>>(this._LastAccount.Domain);
                List<string> authorityDomains = JsonHelper.Deserialize<List<string>>(this._LastAccount.OpenDomain);

                List<string> Domains = new List<string>();
                if (manageDomains != null)
                {
                    Domains.AddRange(manageDomains);
                }

                if (authorityDomains != null)
                {
                    Domains.AddRange(authorityDomains);
                }
                Domains = Domains.Distinct().ToList();

                Selector.AccountCheckDomain win = new Selector.AccountCheckDomain(Domains)
                {
                    Owner = System.Windows.Application.Current.MainWindow,
                    WindowStartupLocation = WindowStartupLocation.CenterOwner
                };
                win.ShowDialog();
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }
        private void Lable_UserLevel_PreviewMouseDown(object a, RoutedEventArgs b)
        {
            try
            {
                // Unlike the other handlers, this one runs without checking for a loaded account
                // and passes _LastDBKey as it stands, which may be null.
                NoticeWindow.UserLevelNoticeWindow win = new NoticeWindow.UserLevelNoticeWindow(this._LastDBKey)
                {
                    Owner = System.Windows.Application.Current.MainWindow,
                    WindowStartupLocation = WindowStartupLocation.CenterOwner
                };

                win.ShowDialog();
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }
        private void button_Restore_Click(object a, RoutedEventArgs b)
        {
            try
            {
                if (_LastDBKey == null || _LastAccount == null) return;

                // RestoreCommand.Restore runs only when the user answers Yes.
                if (MessageDialog.Show("", "", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    RestoreCommand.Restore(_LastDBKey);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }
        private void button_Refresh_Click(object a, RoutedEventArgs b)
        {
            try
            {
                if (_LastDBKey == null || _LastAccount == null) return;

                // Looks the account up by its numeric ID rather than by the DBKey.
                AccountInfoManager.ToGetInfo(this._LastAccount.ID, true);
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }
        private void ExcludeIps_Click(object a, RoutedEventArgs b)
        {
            try
            {
                if (_LastDBKey == null || _LastAccount == null) return;

                ExcludeIpsEdit win = new ExcludeIpsEdit(_LastDBKey, this._LastAccount.ExcludeIps);
                win.Owner = System.Windows.Application.Current.MainWindow;
                win.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                win.ShowDialog();
                // A dialog closed without confirming changes nothing.
                if (!win.ReturnResult) return;

                string excludeIps = win.ReturnData;
                // Skips the edit when the text is unchanged. For example, confirming the dialog
                // with the original list issues no Account_Edit call.
                if (this._LastAccount.ExcludeIps != excludeIps)
                {
                    EditCommand.Account_Edit(_LastDBKey, "ExcludeIps", excludeIps);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }
        private void Regions_Click(object a, RoutedEventArgs b)
        {
            try
            {
                if (_LastDBKey == null || _LastAccount == null) return;

                AccountRegionsEdit win = new AccountRegionsEdit(this._LastAccount.Regions);
                win.Owner = System.Windows.Application.Current.MainWindow;
                win.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                win.ShowDialog();
                // A dialog closed without confirming changes nothing.
                if (!win.ReturnResult) return;

                string regions = win.ReturnData;
                // An edit is sent only when the returned text differs from the loaded value.
                if (this._LastAccount.Regions != regions)
                {
                    EditCommand.Account_Edit(_LastDBKey, "Regions", regions);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }
        private void Budget_Click(object a, RoutedEventArgs b)
        {
            try
            {
                if (_LastDBKey == null || _LastAccount == null) return;

                AccountBudget win = new AccountBudget(_LastDBKey, this._LastAccount.BudgetType, this._LastAccount.Budget);
                win.Owner = System.Windows.Application.Current.MainWindow;
                win.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                win.ShowDialog();
                if (!win.ReturnResult) return;

                MAccount account = win.ReturnData;
                // The type and the amount are compared separately, so changing either one sends
                // the whole MAccount returned by the dialog under "Budget".
                if (this._LastAccount.BudgetType != account.BudgetType || this._LastAccount.Budget != account.Budget)
                {
                    EditCommand.Account_Edit(_LastDBKey, "Budget", account);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }
        #endregion

        #region 数据加载

        /// <summary>
        /// Loads the account named by aKey into the two fields and repaints every display element
        /// from it. A null key returns early and leaves the previous state as it was.
        /// </summary>
        public void ToLoadData(DBKey aKey)
        {
            try
            {
                lock (_LockObject)
                {
                    if (aKey == null) return;

                    _LastDBKey = aKey;
                    // Cleared before the lookups so that an early return below leaves the handlers
                    // disabled instead of acting on the previous account.
                    _LastAccount = null;

                    long accountId = MyConvert.ToLong(_LastDBKey.Key);
                    ResGetAccList user = BLL.Factory.AccountManager.GetAccountByID(accountId);
                    // An ID unknown to the account manager returns here without touching the
                    // control, so it keeps whatever it showed before.
                    if (user == null) return;

                    _LastAccount = BAccount.GetByAccountID(aKey, accountId, new SqlColumn[0]);
                    // When there is no stored record, a blank MAccount is used, and its Balance of
                    // -1 is the marker checked further down when the balance is displayed.
                    if (_LastAccount == null)
                    {
                        _LastAccount = new MAccount();
                        _LastAccount.Balance = -1d;
                    }
                    // ID and Name always come from the account manager, overwriting any values
                    // from the stored record.
                    _LastAccount.ID = user.AccID;
                    _LastAccount.Name = user.AccName;

                    // The lambda reads the _LastAccount field when it runs, not a copy taken at
                    // this point; user is captured as a local.
                    InvokeHelper.Invoke(_MainControl, () =>
                    {
                        // Only an IsCloud value of exactly 1 shows acloudImage; any other value
                        // collapses it.
                        if (user.BaiduData.IsCloud == 1)
                        {
                            _MainControl.acloudImage.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            _MainControl.acloudImage.Visibility = Visibility.Collapsed;
                        }

                        _MainControl.TextBox_ID.Text = _LastAccount.ID.ToString();
                        _MainControl.TextBox_Name.Text = _LastAccount.Name;

                        // Account_Effect and None take the same branch, and only other states set
                        // the foreground and the enum's attached text. ToSetStatus applies the
                        // same rule.
                        if (_LastAccount.OnlineStatus == EOnlineStatus.Account_Effect || _LastAccount.OnlineStatus == EOnlineStatus.None)
                        {
                            _MainControl.TextBox_Status.Text = "";
                        }
                        else
                        {
                            BrushConverter converter = new BrushConverter();
                            _MainControl.TextBox_Status.Foreground = (Brush)converter.ConvertFromString("");
                            _MainControl.TextBox_Status.Text = EnumExtensions.GetAttachBinderData(_LastAccount.OnlineStatus);
                        }

                        // A balance of -1 is the marker for a missing stored record, set when the
                        // stored lookup returned nothing.
                        if (_LastAccount.Balance == -1d)
                        {
                            _MainControl.TextBox_Balance.Text = "";
                        }
                        else
                        {
                            _MainControl.TextBox_Balance.Text = _LastAccount.Balance.ToString("");
                        }

                        // A budget of zero sets only the button, so the BudgetType label is
                        // written only when a budget exists.
                        if (_LastAccount.Budget == 0d)
                        {
                            _MainControl.Button_Budget.Content = "";
                        }
                        else
                        {
                            // Week is tested explicitly, and every other budget type takes the
                            // else branch.
                            if (_LastAccount.BudgetType == EBudgetType.Week)
                            {
                                _MainControl.BudgetType.Content = "";
                            }
                            else
                            {
                                _MainControl.BudgetType.Content = "";
                            }
                            _MainControl.Button_Budget.Content = _LastAccount.Budget.ToString("");
                        }

                        List<string> excludeIps = JsonHelper.Deserialize<List<string>>(_LastAccount.ExcludeIps);
                        // A missing array and an empty array are treated the same.
                        if (excludeIps == null || excludeIps.Count == 0)
                        {
                            _MainControl.Button_ExcludeIps.Content = "";
                        }
                        else
                        {
                            _MainControl.Button_ExcludeIps.Content = string.Format("", excludeIps.Count, 203);
                        }

                        if (_LastAccount.Regions == "")
                        {
                            _MainControl.Button_Regions.Content = "";
                        }
                        else if (string.IsNullOrEmpty(_LastAccount.Regions))
                        {
                            _MainControl.Button_Regions.Content = "";
                        }
                        else
                        {
                            _MainControl.Button_Regions.Content = "";
                        }

                        // Same merge as Button_Domain_Click, so the count shown on the button
                        // matches the number of entries that dialog lists.
                        List<string> manageDomains = JsonHelper.Deserialize<List<string>>(_LastAccount.Domain);
                        List<string> authorityDomains = JsonHelper.Deserialize<List<string>>(_LastAccount.OpenDomain);
                        List<string> Domains = new List<string>();
                        if (manageDomains != null)
                        {
                            Domains.AddRange(manageDomains);
                        }
                        if (authorityDomains != null)
                        {
                            Domains.AddRange(authorityDomains);
                        }
                        Domains = Domains.Distinct().ToList();
                        _MainControl.Button_Domain.Content = Domains.Count;

                        // The user level is applied to the label through ExLabel's SetQuality
                        // attached property.
                        ExLabel.SetQuality(_MainControl.Lable_UserLevel, _LastAccount.UserLevel);
                    }, DispatcherPriority.Normal);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        /// <summary>
        /// Updates only the status display, and only for the account currently loaded.
        /// </summary>
        public void ToSetStatus(DBKey aKey, EOnlineStatus aStatus)
        {
            try
            {
                lock (_LockObject)
                {
                    if (aKey == null) return;

                    long accountId = MyConvert.ToLong(aKey.Key);
                    // Compares parsed IDs, not DBKey instances. For example, with account 42
                    // loaded, a status for 57 is ignored here.
                    if (_LastDBKey == null || MyConvert.ToLong(_LastDBKey.Key) != accountId) return;
                    // Re-checks that the account manager still knows the ID before touching the
                    // control.
                    if (BLL.Factory.AccountManager.GetAccountByID(accountId) == null) return;

                    InvokeHelper.Invoke(_MainControl, () =>
                    {
                        if (aStatus == EOnlineStatus.Account_Effect || aStatus == EOnlineStatus.None)
                        {
                            _MainControl.TextBox_Status.Text = "";
                            // Returns from the lambda only; the Account_Effect and None states
                            // skip the foreground and enum text below.
                            return;
                        }
                        BrushConverter converter = new BrushConverter();
                        _MainControl.TextBox_Status.Foreground = (Brush)converter.ConvertFromString("");
                        _MainControl.TextBox_Status.Text = EnumExtensions.GetAttachBinderData(aStatus);
                    }, DispatcherPriority.Normal);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        /// <summary>
        /// Fields are reset under the lock; the visual clear is queued afterwards, outside it.
        /// </summary>
        public void ToClear()
        {
            lock (_LockObject)
            {
                _LastDBKey = null;
                _LastAccount = null;
            }
            ClearControlData();
        }

        /// <summary>
        /// Toggles the whole control on the dispatcher, so callers on any thread use the same path.
        /// </summary>
        public void EnableControl(bool value)
        {
            try
            {
                InvokeHelper.Invoke(_MainControl, () => { _MainControl.IsEnabled = value; }, DispatcherPriority.Normal);
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        /// <summary>
        /// Blanks the display only; the stored key and account stay in place, so the buttons still
        /// act on them unless ToClear is used.
        /// </summary>
        public void ClearControlData()
        {
            try
            {
                InvokeHelper.Invoke(_MainControl, new Action(DoClearControlData), DispatcherPriority.Normal);
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        /// <summary>
        /// Runs through InvokeHelper on the control's dispatcher. It leaves the status foreground,
        /// the BudgetType label and the user-level label's quality as they were.
        /// </summary>
        private void DoClearControlData()
        {
            _MainControl.acloudImage.Visibility = Visibility.Collapsed;
            _MainControl.TextBox_ID.Text = "";
            _MainControl.TextBox_Name.Text = "";
            _MainControl.TextBox_Status.Text = "";
            _MainControl.TextBox_Balance.Text = "";
            _MainControl.Button_Budget.Content = "";
            _MainControl.Button_ExcludeIps.Content = "";
            _MainControl.Button_Regions.Content = "";
            _MainControl.Button_Domain.Content = "";
        }
        #endregion
    }


    /// <summary>
    /// 组操作界面
    /// </summary>
    public partial class GroupEdit : UserControl
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public GroupEdit()
        {
            // Standard WPF call that builds the control's content from its markup; GroupEdit has
            // no behaviour beyond this.
            this.InitializeComponent();
        }
    }
}
