/*
 * Shows a popup list of accounts from AccountManager.GetAccountList. The user can filter the list
 * by free text and by a search type, mark accounts as favourites, edit their remarks, and pick one
 * account to return to the caller. On Loaded, ToLoadData joins the account list with the saved
 * favourite IDs and saved remarks into row models. It binds them to the list view and sorts
 * favourites first, then by agent name. Typing in the search box restarts a short timer whose tick
 * applies the filter. The favourite and remark buttons write the full current state back through
 * EditorSettingManager and then call AccountManager.ReloadAccountList when it is set. The caller
 * reads ReturnResult and ReturnData after the window closes.
 */
using System.Collections.ObjectModel;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using Editor.Domain;
using Editor.Domain.Common;
using Editor.BLL.Factory;
using Privonex.MainSDK;
using Privonex.MainSDK.Models;
using Pro.ExControls.Windows;
using Editor.Domain.Setting;
using System.Collections.Generic;

namespace Editor.Application.Selector
{
    /// <summary>
    /// Interaction logic for AccountSelector.xaml
    /// </summary>
    public partial class AccountSelector : PopupWindow
    {
        /// <summary>
        /// Used as a set of agent names already added to the search-type combo, so each distinct
        /// PA_Name produces only one Agent entry however many accounts share it.
        /// </summary>
        private Dictionary<string, string> _agentnamedic = new Dictionary<string, string>();
        /// <summary>
        /// Items for ComboBox_SearchType: the two fixed entries added for Professional users,
        /// followed by one Agent entry per distinct agent name appended in ToLoadData.
        /// </summary>
        private ObservableCollection<SelectAccountComboxItem> _accountmodelcomboxdatasources = new ObservableCollection<SelectAccountComboxItem>();

        /// <summary>
        /// Rows bound to ListView_Account; the default collection view over this collection carries
        /// the filter and the sort order.
        /// </summary>
        private ObservableCollection<SelectAccountWindowModel> _accountmodelscollection = new ObservableCollection<SelectAccountWindowModel>();

        /// <summary>
        /// Holds the same row instances as the collection, keyed by AccountID, so the favourite
        /// buttons can reach a row by ID and the change shows in the bound list.
        /// </summary>
        private ConcurrentDictionary<long, SelectAccountWindowModel> _accountmodelsdic = new ConcurrentDictionary<long, SelectAccountWindowModel>();

        /// <summary>
        /// Current filter criteria; RefshSelect copies them from the combo and the search box
        /// before the view re-evaluates SelectAccountSearch.
        /// </summary>
        private SelectAccountSearchModel _accountsearchmodel = new SelectAccountSearchModel();

        private EProductUserType _logontype;

        /// <summary>
        /// Debounce timer for the search box; each keystroke restarts it, and its tick runs the
        /// filter once and stops.
        /// </summary>
        private DispatcherTimer _dispatcherTimer;

        /// <summary>
        /// Account to preselect and scroll to after loading; the default -1 selects nothing unless
        /// an account has that ID.
        /// </summary>
        private long _selectid = -1;

        /// <summary>
        /// Marker stored in a row's Common property for favourites; an empty string means not a
        /// favourite, and the descending sort puts marked rows first.
        /// </summary>
        public string StrCommon = "☆";
        
        /// <summary>
        /// Chosen AccountID; it is meaningful only when ReturnResult is true after the window
        /// closes.
        /// </summary>
        public long ReturnData;

        public bool ReturnResult;

        /// <summary>
        /// InitializeComponent must run before PatchInitialize, because PatchInitialize attaches
        /// handlers to the named controls created from the XAML.
        /// </summary>
        public AccountSelector(EProductUserType aLogonType,long aSelectID = -1)
        {
            _logontype = aLogonType;
            _selectid = aSelectID;
            InitializeComponent();
            PatchInitialize();
        }
        
        /// <summary>
        /// 修补OnInitialized
        /// </summary>
        private void PatchInitialize()
        {
            try
            {
                // Data loading is deferred to Loaded, so the list is filled only once the window
                // is shown.
                this.Loaded += new RoutedEventHandler(AccountSelector_Loaded);
                this.Button_Close.Click += new RoutedEventHandler(Button_Close_Click);
                this.Button_Select.Click += new RoutedEventHandler(Button_Select_Click);
                this.Button_SetCommon.Click += new RoutedEventHandler(Button_SetCommon_Click);
                this.Button_Remark.Click += new RoutedEventHandler(Button_Remark_Click);
                this.Button_NotCommon.Click += new RoutedEventHandler(Button_NotCommon_Click);

                // The logon type decides whether the search-type combo is offered; for any other
                // type the combo is left as the XAML defines it and gets no data source or handler
                // here.
                switch (this._logontype)
                {
                    case EProductUserType.CPA:
                        ComboBox_SearchType.Visibility = Visibility.Collapsed;
                        // For CPA users the grid's fourth column (index 3) is removed along with
                        // the hidden search-type combo.
                        this.GridView_Account.Columns.RemoveAt(3);
                        break;
                    case EProductUserType.Professional:
                        ComboBox_SearchType.Visibility = Visibility.Visible;
                        ComboBox_SearchType.IsSynchronizedWithCurrentItem = true;
                        ComboBox_SearchType.SelectionChanged += new SelectionChangedEventHandler(ComboBox_SearchType_SelectionChanged);
                        ComboBox_SearchType.SelectedValuePath = "Value";
                        ComboBox_SearchType.DisplayMemberPath = "Text";
                        // Fixed entries: All searches every text field, and Custom limits the list
                        // to accounts without an agent name. Agent entries are appended after
                        // these in ToLoadData.
                        _accountmodelcomboxdatasources.Add(new SelectAccountComboxItem
                        {
                            Text = "默认",
                            Value = (int)SelectAccountItemType.All
                        });
                        _accountmodelcomboxdatasources.Add(new SelectAccountComboxItem
                        {
                            Text = "渠道名称",
                            Value = (int)SelectAccountItemType.Custom
                        });
                        ComboBox_SearchType.ItemsSource = _accountmodelcomboxdatasources;
                        break;
                } 
                this.ListView_Account.MouseDoubleClick += new MouseButtonEventHandler(ListView_Account_MouseDoubleClick);
                // A 50 ms interval means the filter runs only after typing pauses for that long,
                // not on every character.
                _dispatcherTimer = new DispatcherTimer();
                _dispatcherTimer.Interval = new System.TimeSpan(0, 0, 0, 0, 50);
                _dispatcherTimer.Tick += new System.EventHandler(_dispatcherTimer_Tick);
                TextBox_Search.TextChanged += new TextChangedEventHandler(TextBox_Search_TextChanged);
        } catch (System.Exception ex)
            {
                LogHelper.Print.Error(ex);
            }  
        }

        /// <summary>
        /// 筛选(默认/渠道名称筛选)
        /// </summary>
        private void RefshSelect()
        {
            try
            {
                Editor.Domain.Common.InvokeHelper.Invoke(this, () =>
                {
                    // With no combo selection (for example, when the combo is collapsed for CPA),
                    // ItemType and ItemText keep their previous values.
                    if (this.ComboBox_SearchType.SelectedItem != null)
                    {
                        SelectAccountComboxItem _comboxitem = this.ComboBox_SearchType.SelectedItem as SelectAccountComboxItem;
                        this._accountsearchmodel.ItemType = (SelectAccountItemType)_comboxitem.Value;
                        this._accountsearchmodel.ItemText = _comboxitem.Text;
                    }
                    this._accountsearchmodel.Text = this.TextBox_Search.Text.Trim();
                    if (this._accountmodelscollection != null && this._accountmodelscollection.Count > 0)
                    {
                        // Assigning Filter makes the view re-run SelectAccountSearch over every
                        // row, which is why it is reassigned even when the predicate is the same.
                        // An empty collection is skipped.
                        CollectionViewSource.GetDefaultView(this._accountmodelscollection).Filter = new System.Predicate<object>(SelectAccountSearch);
                    }
                });

            }
            catch (System.Exception ex)
            {
                LogHelper.Print.Error("筛选(默认/渠道名称筛选)", ex);
            }
        }

        /// <summary>
        /// Filter predicate for the list view; it returns true to keep a row visible. Matching is a
        /// case-insensitive substring match, except for AccountID, whose decimal text is searched
        /// as is: searching "12" keeps account 1203. Any exception hides the row.
        /// </summary>
        private bool SelectAccountSearch(object item)
        {
            try
            {
                SelectAccountWindowModel accountmodel = item as SelectAccountWindowModel;
                if(this._accountsearchmodel != null)
                {
                    // An empty search string means every row that passes the search type's own
                    // condition is kept.
                    string _searchstr = "";
                    if (!string.IsNullOrEmpty(this._accountsearchmodel.Text))
                    {
                        _searchstr = this._accountsearchmodel.Text.ToLower();
                    }
                    
                    switch (this._accountsearchmodel.ItemType)
                    {
                        //默认搜索
                        case SelectAccountItemType.All:
                            {
                                if (!string.IsNullOrEmpty(this._accountsearchmodel.Text))
                                {
                                    // In All mode the agent name is searched only when present,
                                    // while the remark, account name and ID are always searched.
                                    // For example, "abc" keeps a row whose agent is "ABC Ltd" even
                                    // if nothing else matches.
                                    if ((!string.IsNullOrEmpty(accountmodel.AgentName) && accountmodel.AgentName.ToLower().Contains(_searchstr))
                                        || accountmodel.Remark.ToLower().Contains(_searchstr)
                                        || accountmodel.AccountName.ToLower().Contains(_searchstr)
                                        || accountmodel.AccountID.ToString().Contains(_searchstr))
                                    {
                                        return true;
                                    }
                                    else
                                    {
                                        return false;
                                    }
                                }
                                else
                                {
                                    return true;
                                }
                            }
                        // Custom keeps only accounts with no agent name and then applies the text
                        // match to them; every account that has an agent is hidden.
                        case SelectAccountItemType.Custom:
                            if (string.IsNullOrEmpty(accountmodel.AgentName))
                            {
                                if (!string.IsNullOrEmpty(this._accountsearchmodel.Text))
                                {
                                    if (accountmodel.Remark.ToLower().Contains(_searchstr)
                                    || accountmodel.AccountName.ToLower().Contains(_searchstr)
                                    || accountmodel.AccountID.ToString().Contains(_searchstr))
                                    {
                                        return true;
                                    }
                                    else
                                    {
                                        return false;
                                    }
                                }
                                else
                                {
                                    return true;
                                }
                            }
                            return false;
                        // Agent keeps only accounts whose agent name equals the selected combo
                        // entry's text, ignoring case, and then applies the text match to them.
                        case SelectAccountItemType.Agent:
                            if (!string.IsNullOrEmpty(accountmodel.AgentName))
                            {
                                if (accountmodel.AgentName.ToLower().Equals(this._accountsearchmodel.ItemText.ToLower()))
                                {
                                    if (!string.IsNullOrEmpty(this._accountsearchmodel.Text))
                                    {
                                        if (accountmodel.Remark.ToLower().Contains(_searchstr)
                                            || accountmodel.AccountName.ToLower().Contains(_searchstr)
                                            || accountmodel.AccountID.ToString().Contains(_searchstr))
                                        {
                                            return true;
                                        }
                                        else
                                        {
                                            return false;
                                        }
                                    }
                                    else
                                    {
                                        return true;
                                    }
                                }
                            }
                            return false;
                        // An unrecognised item type filters nothing out.
                        default:
                            return true;
                    }
                }
                return true;
            }
            catch (System.Exception ex)
            {
                LogHelper.Print.Error("筛选", ex);
                return false;
            }
        }

        /// <summary>
        /// Builds one row per account returned by AccountManager. Favourite and remark flags come
        /// from the saved settings, new agent names go into the search combo, and the row matching
        /// _selectid becomes the selected one. Each call appends rows to the existing collection.
        /// </summary>
        public void ToLoadData()
        {
            try
            {
                List<ResGetAccList> list = AccountManager.GetAccountList();
                List<long> _commonlist = Editor.Application.Manager.EditorSettingManager.LoadIsCommonSetting();
                
                // The saved favourite IDs are turned into a dictionary for constant-time lookup
                // while building rows; duplicate IDs collapse into one key.
                Dictionary<long, long> _commondic = new Dictionary<long, long>();

                if (_commonlist != null && _commonlist.Count > 0)
                {
                    foreach (long accountid in _commonlist)
                    {
                        _commondic[accountid] = accountid;
                    }
                }

                //备注
                List<RemarkSetting> remarksettinglist = Editor.Application.Manager.EditorSettingManager.LoadRemarkSetting();
                // If several saved remarks share an AccountID, the last one in the list wins.
                Dictionary<long, RemarkSetting> remarkdic = new Dictionary<long, RemarkSetting>();
                if (remarksettinglist != null && remarksettinglist.Count > 0)
                {
                    foreach (RemarkSetting remarksetting in remarksettinglist)
                    {
                        remarkdic[remarksetting.AccountID] = remarksetting;
                    }
                }

                SelectAccountWindowModel _selectaccountselected = null;

                if (list != null && list.Count > 0)
                {
                    foreach (var item in list)
                    {
                        string _agentname = item.PA_Name;
                        // Accounts with no PA_Name add no combo entry and match only the All and
                        // Custom search types.
                        if(!string.IsNullOrEmpty(_agentname)
                            && !this._agentnamedic.ContainsKey(_agentname))
                        {
                            this._agentnamedic[_agentname] = _agentname;
                            this._accountmodelcomboxdatasources.Add(new SelectAccountComboxItem()
                            {
                                Text = _agentname,
                                Value = (int)SelectAccountItemType.Agent
                            });
                        }

                        SelectAccountWindowModel accountselect = new SelectAccountWindowModel();
                        
                        #region 设置是否收藏

                        // A favourite row gets the marker, all others get an empty string; the
                        // sort and the save logic both rely on this empty-versus-non-empty
                        // distinction.
                        if (_commondic.ContainsKey(item.AccID))
                        {
                            accountselect.Common = this.StrCommon;
                        }
                        else
                        {
                            accountselect.Common = "";
                        }

                        #endregion

                        accountselect.AccountID = item.AccID;
                        accountselect.AccountName = item.AccName;
                        accountselect.AgentName = item.PA_Name;
                        accountselect.Remark = "";

                        #region 设置备注

                        if (remarkdic.ContainsKey(item.AccID))
                        {
                            accountselect.Remark = remarkdic[item.AccID].Remark;
                        }

                        #endregion

                        // The same object goes into both the dictionary and the collection, so
                        // later edits through either one change the displayed row.
                        this._accountmodelsdic[item.AccID] = accountselect;
                        this._accountmodelscollection.Add(accountselect);

                        //选中记录
                        if(accountselect.AccountID == this._selectid)
                        {
                            // If several accounts share _selectid, the last one wins.
                            _selectaccountselected = accountselect;
                        }

                    }
                }

                // Sorting is set up only after ItemsSource is assigned, because
                // RefreshListView_AccountGroup takes the default view of the current ItemsSource.
                this.ListView_Account.ItemsSource = this._accountmodelscollection;
                RefreshListView_AccountGroup();

                // Selecting and scrolling after sorting makes ScrollIntoView target the row's
                // sorted position.
                if(_selectaccountselected != null)
                {
                    this.ListView_Account.SelectedItem = _selectaccountselected;
                    this.ListView_Account.ScrollIntoView(_selectaccountselected);
                }

            }
            catch (System.Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        private void AccountSelector_Loaded(object sender, RoutedEventArgs e)
        {
            ToLoadData();
        }

        private void Button_Close_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
        
        /// <summary>
        /// Clears the favourite marker on every selected row, then saves the complete list of rows
        /// that are still favourites, not just the ones that changed.
        /// </summary>
        private void Button_NotCommon_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if(ListView_Account.SelectedItems != null)
                {
                    foreach (var item in ListView_Account.SelectedItems)
                    {
                        SelectAccountWindowModel accountselected = item as SelectAccountWindowModel;
                        if (this._accountmodelsdic.ContainsKey(accountselected.AccountID))
                        {
                            // Changing the row through the dictionary updates the same instance
                            // shown in the list view.
                            this._accountmodelsdic[accountselected.AccountID].Common = "";
                        }
                    }

                    // The saved list is rebuilt from every row, so it replaces whatever favourite
                    // set was stored before.
                    List<long> _iscommonlist = new List<long>();

                    foreach (SelectAccountWindowModel item in this._accountmodelscollection)
                    {
                        if (!string.IsNullOrEmpty(item.Common))
                        {
                            _iscommonlist.Add(item.AccountID);
                        }
                    }

                    Editor.Application.Manager.EditorSettingManager.SaveIsCommonSetting(_iscommonlist);

                    // Re-applying the sort moves unmarked rows out of the favourites block at the
                    // top.
                    RefreshListView_AccountGroup();
                    // ReloadAccountList is an optional callback, invoked only when something has
                    // assigned it.
                    if (AccountManager.ReloadAccountList != null)
                    {
                        AccountManager.ReloadAccountList();
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }
        
        /// <summary>
        /// Opens the remark editor for the single selected row, prefilled with its current remark.
        /// Afterwards it saves every non-empty remark in the list, whether or not the dialog was
        /// confirmed.
        /// </summary>
        private void Button_Remark_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if(this.ListView_Account.SelectedItem!=null)
                {
                    SelectAccountWindowModel _selectedmodel = this.ListView_Account.SelectedItem as SelectAccountWindowModel;
                    // The dialog is owned by the application's main window, not by this popup, and
                    // is centred on that window; ShowDialog blocks until it closes.
                    AccountSetRemark _accountsetremark = new AccountSetRemark(_selectedmodel.Remark);
                    _accountsetremark.Owner = System.Windows.Application.Current.MainWindow;
                    _accountsetremark.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                    _accountsetremark.ShowDialog();
                    
                    if (_accountsetremark.ReturnResult)
                    {
                        _selectedmodel.Remark = _accountsetremark.ReturnData;
                        // First throws if no row has this AccountID, and the exception is logged
                        // by the catch below. The found row is normally the same instance as the
                        // selected one.
                        SelectAccountWindowModel s = this._accountmodelscollection
                            .First(c => c.AccountID == _selectedmodel.AccountID);
                        if (s != null)
                        {
                            s.Remark = _accountsetremark.ReturnData;
                        }
                    }
                    // Clearing a remark to an empty string drops that account from the saved list,
                    // because only non-empty remarks are written.
                    List<RemarkSetting> remarksettinglist = new List<RemarkSetting>();
                    foreach (SelectAccountWindowModel s in this._accountmodelscollection)
                    {
                        if (!string.IsNullOrEmpty(s.Remark))
                        {
                            RemarkSetting _remarksetting = new RemarkSetting();
                            _remarksetting.AccountID = s.AccountID;
                            _remarksetting.Remark = s.Remark;
                            remarksettinglist.Add(_remarksetting);
                        }
                    }
                    Editor.Application.Manager.EditorSettingManager.SaveRemarkSetting(remarksettinglist);
                    if (AccountManager.ReloadAccountList != null)
                    {
                        AccountManager.ReloadAccountList();
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }
        
        /// <summary>
        /// Confirms the current selection by setting ReturnData and ReturnResult and closing. With
        /// nothing selected, a message is shown and the window stays open.
        /// </summary>
        private void Button_Select_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.ListView_Account.SelectedItem != null)
                {
                    SelectAccountWindowModel _select = null;
                    _select = this.ListView_Account.SelectedItem as SelectAccountWindowModel;
                    if (_select != null)
                    {
                        // ReturnResult is set together with ReturnData before Close, so a caller
                        // reading them after ShowDialog sees a consistent pair.
                        this.ReturnData = _select.AccountID;
                        this.ReturnResult = true;
                        Close();
                    }
                    else
                    {
                        this.ReturnResult = false;
                        this.ReturnData = 0;
                    }
                }
                else
                {
                    MessageDialog.Show("请选择账户信息");
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        /// <summary>
        /// Mirror of Button_NotCommon_Click: it marks every selected row as a favourite, saves the
        /// full favourite set, re-sorts so the rows move to the top, and calls the reload callback
        /// when it is set.
        /// </summary>
        private void Button_SetCommon_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (ListView_Account.SelectedItems != null)
                {
                    foreach (var item in ListView_Account.SelectedItems)
                    {
                        SelectAccountWindowModel accountselected = item as SelectAccountWindowModel;
                        if (this._accountmodelsdic.ContainsKey(accountselected.AccountID))
                        {
                            this._accountmodelsdic[accountselected.AccountID].Common = this.StrCommon;
                        }
                    }
                    List<long> _iscommonlist = new List<long>();
                    foreach (SelectAccountWindowModel item in this._accountmodelscollection)
                    {
                        if (!string.IsNullOrEmpty(item.Common))
                        {
                            _iscommonlist.Add(item.AccountID);
                        }
                    }
                    Editor.Application.Manager.EditorSettingManager.SaveIsCommonSetting(_iscommonlist);
                    RefreshListView_AccountGroup();
                    if (AccountManager.ReloadAccountList != null)
                    {
                        AccountManager.ReloadAccountList();
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }
        
        /// <summary>
        /// Runs after typing pauses. Stopping the timer in finally ensures each burst of typing
        /// produces exactly one filter pass, even if filtering throws.
        /// </summary>
        private void _dispatcherTimer_Tick(object sender, System.EventArgs e)
        {
            try
            {
                RefshSelect();
            }
            catch (System.Exception ex)
            {
                LogHelper.Print.Error("_dispatcherTimer_Tick", ex);
            }
            finally
            {
                _dispatcherTimer.Stop();
            }
        }

        /// <summary>
        /// Changing the search type filters at once, without the typing delay.
        /// </summary>
        private void ComboBox_SearchType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                RefshSelect();
            }
            catch (System.Exception ex)
            {
                LogHelper.Print.Error(ex);
            }  
        }

        /// <summary>
        /// Restarting the timer on each change pushes the filter run back by 50 ms, so typing
        /// "abcd" quickly filters once for "abcd" rather than four times.
        /// </summary>
        private void TextBox_Search_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                if (this._dispatcherTimer != null )
                {
                    if(_dispatcherTimer.IsEnabled)
                    {
                        _dispatcherTimer.Stop();
                    }
                    _dispatcherTimer.Start();
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.Print.Error("TextBox_Search_TextChanged", ex);
            }
        }

        /// <summary>
        /// Double-clicking confirms like the Select button, but when the selection is not a row
        /// model it only resets the return values and shows no message.
        /// </summary>
        private void ListView_Account_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                SelectAccountWindowModel _select = null;
                _select = this.ListView_Account.SelectedItem as SelectAccountWindowModel;
                if (_select != null)
                {
                    this.ReturnData = _select.AccountID;
                    this.ReturnResult = true;
                    Close();
                }
                else
                {
                    this.ReturnResult = false;
                    this.ReturnData = 0;
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }
        
        /// <summary>
        /// 刷新账户列表排序
        /// </summary>
        private void RefreshListView_AccountGroup()
        {
            // Sorts by the favourite marker and then by agent name. Adding the descriptions to the
            // view re-sorts it, so this is called after loading and after favourite changes.
            try
            {
                Editor.Domain.Common.InvokeHelper.Invoke(this.ListView_Account, () =>
                {
                    ICollectionView _collview = CollectionViewSource.GetDefaultView(ListView_Account.ItemsSource);
                    // Descending order on Common puts the non-empty marker before empty strings,
                    // so favourites come first.
                    SortDescription _common = new SortDescription("Common", ListSortDirection.Descending);
                    _collview.SortDescriptions.Add(_common);
                    // Within each favourite group, rows are ordered by agent name A to Z.
                    SortDescription _agent = new SortDescription("AgentName", ListSortDirection.Ascending);
                    _collview.SortDescriptions.Add(_agent);
                });
               
            }
            catch (System.Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

    }
}
