/*
 * Connects a keyword edit panel's text boxes, check box, combo boxes and buttons to keyword
 * records. It loads the current selection into those controls and turns each user change into a
 * Command.EditCommand.Keyword_Edit call that names one field and its new value. ToLoadData queues
 * a task on a LIFOTaskTimer. The timer's callback, _OnReadData, takes a lock and runs
 * _OnLoadDataIndex, which pulls the selected ids through GetSelectedUuid and fills the panel from
 * one loaded MKeyword or as a blank multi-edit form. The handlers share _SelectOne, _SelectMulti,
 * _SelectedUuids and _CurrentDbPath with the loader, and every Keyword_Edit call is guarded by
 * EditCheck. EditCheck stays false from the start of ToLoadData until a load finishes with a
 * non-empty selection, and UI writes on the load path go through InvokeHelper.Invoke on the panel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Threading;
using System.Windows;
using System.Windows.Input;
using Editor.BLL.EditorDB;
using Editor.Domain;
using Editor.Domain.EditorDB;
using Pro.Common;
using Editor.Domain.Common;
using System.Windows.Controls;
using Editor.Domain.Common.TaskQueue;
using Editor.Application.Selector;

namespace Editor.Application.Operate.EditPanel
{
    /// <summary>
    /// 关键词编辑辅助类
    /// </summary>
    public class KeywordEditHelper
    {
        /// <summary>
        /// The panel whose named controls are wired in _OnInit and written by every UI method. It
        /// is assigned once, in the constructor, before _OnInit runs.
        /// </summary>
        private KeywordEdit _Kc;
        /// <summary>
        /// Supplied by the owner and read afresh on each load in _OnLoadDataIndex. When it is
        /// unset, the selection counts as empty, and the panel is cleared and disabled.
        /// </summary>
        public Func<List<long>> GetSelectedUuid;

        // 单个项目
        MKeyword _SelectOne;

        // 选中关键词的id
        string _SelectFlag;

        // 多个项目对应的控制项
        MKeyword _SelectMulti;

        // 是否显示该界面
        private bool _IsShowPanel;

        // _IsShowPanel的另一个条件，是否有编辑权限
        private bool _IsEnableEdit;

        // 当前的运营商数据
        private DBKey _CurrentDbPath;

        // 界面设置定时器,主要因为后台获取数据后，不会直接刷新界面
        private LIFOTaskTimer _LfTimer;

        // 当前选中的关键词的ID
        private List<long> _SelectedUuids;

        // 单线程加载
        private Object _ThreadLoad;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="aControl"></param>
        public KeywordEditHelper(KeywordEdit aControl)
        {
            _SelectFlag = "";

            // Starts as an empty list rather than null, because ToClear calls Clear on it
            // directly.
            _SelectedUuids = new List<long>();

            // Serves only as the monitor for the two lock statements in _OnReadData, so loading
            // and clearing never overlap.
            _ThreadLoad = MyTools.NewGuid();

            // Must be set before _OnInit, which dereferences it for every control it wires.
            this._Kc = aControl;
            this._OnInit();
        }

        private void _OnInit()
        {
            // Each control is reset before its handler is attached, so these first assignments
            // raise no edit handler. _IsShowPanel stays false until the first load finishes, so
            // EditCheck refuses edits until data is shown.
            try
            {
                // 初始化设置定时器
                _LfTimer = new LIFOTaskTimer(new Action<LIFOTaskState>(_OnReadData));

                #region 基本信息

                // A left click anywhere on the panel runs FocusToParent on the panel itself, which
                // can end editing in a text box and so trigger its LostFocus commit.
                this._Kc.MouseLeftButtonDown += new MouseButtonEventHandler(Keyword_MouseLeftButtonDown);

                //关键词编辑框
                _Kc.TextBox_Word.Text = "";
                // The keyword text is committed on LostFocus. The KeyDown handler turns Enter into
                // a focus move, which raises LostFocus, so both paths reach the same commit. The
                // two URL boxes and the price box follow the same pattern.
                this._Kc.TextBox_Word.LostFocus += new RoutedEventHandler(Ctl_Word_OnUpdateEvent);
                this._Kc.TextBox_Word.KeyDown += new KeyEventHandler(Ctl_Word_OnKeyDownEvent);

                //访问URL编辑框
                _Kc.TextBox_VisitUrl.Text = "";
                this._Kc.TextBox_VisitUrl.LostFocus += new RoutedEventHandler(Ctl_VisitUrl_OnUpdateEvent);
                this._Kc.TextBox_VisitUrl.KeyDown += new KeyEventHandler(Ctl_VisitUrl_OnKeyDownEvent);

                //移动访问URL编辑框
                _Kc.TextBox_MobileVisitUrl.Text = "";
                this._Kc.TextBox_MobileVisitUrl.LostFocus += new RoutedEventHandler(Ctl_MobileVisitUrl_OnUpdateEvent);
                this._Kc.TextBox_MobileVisitUrl.KeyDown += new KeyEventHandler(Ctl_MobileVisitUrl_OnKeyDownEvent);


                //出价编辑框
                _Kc.TextBox_Price.Text = "";
                // An empty or zero price is not sent as a number. Ctl_Price_OnUpdateEvent hands it
                // to the group-price check box instead.
                this._Kc.TextBox_Price.LostFocus += new RoutedEventHandler(Ctl_Price_OnUpdateEvent);
                this._Kc.TextBox_Price.KeyDown += new KeyEventHandler(Ctl_Price_OnKeyDownEvent);

                //出价选择框
                _Kc.CheckBox_IsGroupPrice.IsChecked = false;
                // Checked sends a price of 0 and locks the price box. Unchecked only reopens the
                // box, and the new price is committed later on LostFocus.
                this._Kc.CheckBox_IsGroupPrice.Checked += new RoutedEventHandler(Ctl_GroupPrice_OnCheckedEvent);
                this._Kc.CheckBox_IsGroupPrice.Unchecked += new RoutedEventHandler(Ctl_GroupPrice_OnUncheckedEvent);

                //匹配方式
                _Kc.ComboBox_MatchType.SelectedValuePath = "Value";
                _Kc.ComboBox_MatchType.DisplayMemberPath = "Text";
                _Kc.ComboBox_MatchType.ItemsSource = CommonDataSource.MatchTypeSource;
                // The selection is cleared before SelectionChanged is attached, so the panel
                // starts with no choice shown and no edit fired.
                _Kc.ComboBox_MatchType.SelectedItem = null;
                this._Kc.ComboBox_MatchType.SelectionChanged += new SelectionChangedEventHandler(Ctl_MatchType_OnSelectedEvent);

                //暂停状态
                _Kc.ComboBox_Pause.SelectedValuePath = "Value";
                _Kc.ComboBox_Pause.DisplayMemberPath = "Text";
                _Kc.ComboBox_Pause.ItemsSource = CommonDataSource.PauseSource;
                _Kc.ComboBox_Pause.SelectedItem = null;
                this._Kc.ComboBox_Pause.SelectionChanged += new SelectionChangedEventHandler(Ctl_Pause_OnSelectedEvent);

                //匹配位置
                _Kc.ComboBox_MatchPrefer.SelectedValuePath = "Value";
                _Kc.ComboBox_MatchPrefer.DisplayMemberPath = "Text";
                _Kc.ComboBox_MatchPrefer.ItemsSource = CommonDataSource.MatchPreferSource;
                _Kc.ComboBox_MatchPrefer.SelectedItem = null;
                this._Kc.ComboBox_MatchPrefer.SelectionChanged += new SelectionChangedEventHandler(Ctl_Prefer_OnSelectedEvent);

                // The Selector buttons fill a URL box from a dialog. The Open buttons pass the
                // box's current text to ProcessHelper.ProcessExplorer.
                _Kc.Button_VisitUrl_Selector.Click += new RoutedEventHandler(Ctl_VisitUrl_Selector_OnClickEvent);
                _Kc.Button_VisitUrl_Open.Click += new RoutedEventHandler(Ctl_VisitUrl_Open_OnClickEvent);
                _Kc.Button_MobileVisitUrl_Selector.Click += new RoutedEventHandler(Ctl_MobileVisitUrl_Selector_OnClickEvent);
                _Kc.Button_MobileVisitUrl_Open.Click += new RoutedEventHandler(Ctl_MobileVisitUrl_Open_OnClickEvent);
                #endregion

                _Kc.Label_Status.Content = "";

                // Set as the last step, so if any step above throws, _IsEnableEdit stays false and
                // EditCheck then refuses every edit.
                _IsEnableEdit = true;
            }
            catch (Exception ex) { LogHelper.Print.Error(ex); }
        }

        private void Ctl_VisitUrl_Open_OnClickEvent(object sender, RoutedEventArgs e)
        {
            try
            {
                // The text is trimmed but not run through HttpCheck, so the raw box content is
                // what gets passed on.
                ProcessHelper.ProcessExplorer(_Kc.TextBox_VisitUrl.Text.Trim());
            }
            catch (Exception ex) { LogHelper.Print.Error(ex); }
        }

        private void Ctl_MobileVisitUrl_Open_OnClickEvent(object sender, RoutedEventArgs e)
        {
            try
            {
                ProcessHelper.ProcessExplorer(_Kc.TextBox_MobileVisitUrl.Text.Trim());
            }
            catch (Exception ex) { LogHelper.Print.Error(ex); }
        }

        private void Ctl_VisitUrl_Selector_OnClickEvent(object sender, RoutedEventArgs e)
        {
            try
            {
                // The dialog receives the current data key, which is null before the first load or
                // after a clear. The text box is touched only when ReturnResult is true.
                PCDomainSelector wndDomainSelect = new PCDomainSelector(_CurrentDbPath, null);
                wndDomainSelect.ShowDialog();
                if (wndDomainSelect.ReturnResult)
                {
                    String domain = wndDomainSelect.ReturnData;
                    HttpCheck(ref domain);
                    _Kc.TextBox_VisitUrl.Text = domain;
                    Ctl_VisitUrl_OnUpdateEvent(sender, e);
                }
            }
            catch (Exception ex) { LogHelper.Print.Error(ex); }
        }

        private void Ctl_MobileVisitUrl_Selector_OnClickEvent(object sender, RoutedEventArgs e)
        {
            try
            {
                // Mirrors the desktop selector above for the mobile URL box and its commit
                // handler.
                PCDomainSelector wndDomainSelect = new PCDomainSelector(_CurrentDbPath, null);
                wndDomainSelect.ShowDialog();
                if (wndDomainSelect.ReturnResult)
                {
                    String domain = wndDomainSelect.ReturnData;
                    HttpCheck(ref domain);
                    _Kc.TextBox_MobileVisitUrl.Text = domain;
                    Ctl_MobileVisitUrl_OnUpdateEvent(sender, e);
                }
            }
            catch (Exception ex) { LogHelper.Print.Error(ex); }
        }

        /// <summary>
        /// 鼠标左击任意区域，焦点自动回到父容器上
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Keyword_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Moves focus to the nearest focusable ancestor of the whole panel, not of the
                // clicked element.
                FocusToParent(_Kc);
            }
            catch (Exception ex) { LogHelper.Print.Error(ex); }
        }

        /// <summary>
        /// 暂停状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Ctl_Pause_OnSelectedEvent(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Besides user picks, this handler also runs for the SelectedItem assignments in
                // ControlData, ClearControlData and SetControlMulti. EditCheck and the comparison
                // below decide whether any of these sends an edit.
                if (!EditCheck()) { return; }
                if (_Kc.ComboBox_Pause.SelectedItem != null)
                {
                    Editor.Domain.CommEnum.EPause value = (Editor.Domain.CommEnum.EPause)(_Kc.ComboBox_Pause.SelectedItem as CommonControlItem).Value;
                    // With one keyword, the edit is sent only when the pick differs from the
                    // loaded _SelectOne.Pause, so re-selecting the stored value is silent. With
                    // several keywords (_SelectOne null), every non-null pick is sent, because
                    // there is no single stored value to compare.
                    if (_SelectOne != null)
                    {
                        if (_SelectOne.Pause != value)
                        {
                            Command.EditCommand.Keyword_Edit(_CurrentDbPath, _SelectedUuids, "Pause", value);
                        }
                    }
                    else
                    {
                        Command.EditCommand.Keyword_Edit(_CurrentDbPath, _SelectedUuids, "Pause", value);
                    }
                }
            }
            catch (Exception ex) { LogHelper.Print.Error(ex); }
        }

        /// <summary>
        /// 匹配优先级
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Ctl_Prefer_OnSelectedEvent(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Same rules as the pause handler: a null selection sends nothing, and one keyword
                // is compared against its loaded MatchPrefer.
                if (!EditCheck()) { return; }
                if (_Kc.ComboBox_MatchPrefer.SelectedItem != null)
                {
                    Editor.Domain.CommEnum.EKeywordMatchPrefer value = (Editor.Domain.CommEnum.EKeywordMatchPrefer)(_Kc.ComboBox_MatchPrefer.SelectedItem as CommonControlItem).Value;
                    if (_SelectOne != null)
                    {
                        if (_SelectOne.MatchPrefer != value)
                        {
                            Command.EditCommand.Keyword_Edit(_CurrentDbPath, _SelectedUuids, "MatchPrefer", value);
                        }
                    }
                    else
                    {
                        Command.EditCommand.Keyword_Edit(_CurrentDbPath, _SelectedUuids, "MatchPrefer", value);
                    }
                }
            }
            catch (Exception ex) { LogHelper.Print.Error(ex); }
        }

        /// <summary>
        /// 匹配方式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Ctl_MatchType_OnSelectedEvent(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Same rules again, for MatchType. The string passed to Keyword_Edit names the
                // field that the value belongs to.
                if (!EditCheck()) { return; }
                if (_Kc.ComboBox_MatchType.SelectedItem != null)
                {
                    Editor.Domain.CommEnum.EMatchType value = (Editor.Domain.CommEnum.EMatchType)(_Kc.ComboBox_MatchType.SelectedItem as CommonControlItem).Value;
                    if (_SelectOne != null)
                    {
                        if (_SelectOne.MatchType != value)
                        {
                            Command.EditCommand.Keyword_Edit(_CurrentDbPath, _SelectedUuids, "MatchType", value);
                        }
                    }
                    else
                    {
                        Command.EditCommand.Keyword_Edit(_CurrentDbPath, _SelectedUuids, "MatchType", value);
                    }
                }
            }
            catch (Exception ex) { LogHelper.Print.Error(ex); }
        }

        /// <summary>
        /// 组合价格更改事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Ctl_GroupPrice_OnUncheckedEvent(object sender, RoutedEventArgs e)
        {
            try
            {
                // Unchecking sends no edit. It reopens, empties and focuses the price box, and
                // Ctl_Price_OnUpdateEvent commits the price when focus leaves. If one keyword is
                // selected and the box is left empty, that handler re-checks this box, so the
                // group price is kept.
                if (!EditCheck())
                {
                    return;
                }
                _Kc.TextBox_Price.IsEnabled = true;
                _Kc.TextBox_Price.Text = "";
                _Kc.TextBox_Price.Focus();
            }
            catch (Exception ex) { LogHelper.Print.Error(ex); }
        }

        /// <summary>
        /// 组合价格更改事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Ctl_GroupPrice_OnCheckedEvent(object sender, RoutedEventArgs e)
        {
            try
            {
                // A price of 0 stands for the group price throughout this class. For one keyword
                // whose stored price is already 0, no edit is sent. That also covers ControlData
                // checking this box when it shows a zero-price record.
                if (!EditCheck()) { return; }
                _Kc.TextBox_Price.IsEnabled = false;
                _Kc.TextBox_Price.Text = "组合价格";
                Double value = 0;
                if (_SelectOne != null)
                {
                    if (_SelectOne.Price != value)
                    {
                        Command.EditCommand.Keyword_Edit(_CurrentDbPath, _SelectedUuids, "Price", value);
                    }
                }
                else
                {
                    Command.EditCommand.Keyword_Edit(_CurrentDbPath, _SelectedUuids, "Price", value);
                }
            }
            catch (Exception ex) { LogHelper.Print.Error(ex); }
        }

        /// <summary>
        /// 值更改事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Ctl_Price_OnKeyDownEvent(object sender, KeyEventArgs e)
        {
            try
            {
                if (!EditCheck())
                {
                    return;
                }
                // Keyboard.IsKeyDown reads the live key state rather than e.Key. Enter moves focus
                // out of the box, so its LostFocus commit runs.
                if (Keyboard.IsKeyDown(Key.Enter))
                {
                    FocusToParent(_Kc.TextBox_Price);
                }
            }
            catch (Exception ex) { LogHelper.Print.Error(ex); }
        }

        /// <summary>
        /// 值更改事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Ctl_Price_OnUpdateEvent(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!EditCheck()) { return; }
                // If the group-price check box is under the mouse as focus leaves, the commit is
                // skipped and the check box's own handler decides the price. The check box is
                // identified by its element name.
                CheckBox checkBox = GetElementHelper.GetElementUnderMouse<CheckBox>();
                if (checkBox != null && checkBox.Name == "CheckBox_IsGroupPrice")
                {
                    return;
                }
                string value = _Kc.TextBox_Price.Text.Trim();
                double d = 0.0;
                // Empty text counts as 0. Other text is parsed, formatted to two decimals and
                // parsed again, which rounds to cents. For example, "3.456" becomes 3.456, then
                // "3.46", then 3.46.
                if (string.IsNullOrEmpty(value))
                {
                    d = 0.0;
                }
                else
                {
                    d = MyConvert.ToDouble(MyConvert.ToDouble(value).ToString("0.00"));
                }
                // 如果出价为0，要么为单选显示组合价格，要么是多选，但多选框为空，设置成组合价格
                if (d == 0)
                {
                    // For one keyword, any zero result, including an empty box, checks the
                    // group-price box, and its Checked handler sends Price 0. For several
                    // keywords, only typed text that rounds to zero, such as "0" or "0.001", does
                    // so. An empty box then sends nothing.
                    if ((_SelectOne == null && !String.IsNullOrEmpty(value)) || (_SelectOne != null))
                    {
                        _Kc.CheckBox_IsGroupPrice.IsChecked = true;
                    }
                }
                else
                {
                    // A non-zero price is compared with the loaded model for one keyword. For
                    // several keywords it is compared with _SelectMulti and stored there before
                    // sending, so losing focus again with the same text sends nothing more.
                    if (_SelectOne != null)
                    {
                        if (_SelectOne.Price != d)
                        {
                            Command.EditCommand.Keyword_Edit(_CurrentDbPath, _SelectedUuids, "Price", d);
                        }
                    }
                    else
                    {
                        if (_SelectMulti.Price != d)
                        {
                            _SelectMulti.Price = d;
                            Command.EditCommand.Keyword_Edit(_CurrentDbPath, _SelectedUuids, "Price", d);
                        }
                    }
                }
            }
            catch (Exception ex) { LogHelper.Print.Error(ex); }
        }

        /// <summary>
        /// 访问URL值更改事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Ctl_VisitUrl_OnKeyDownEvent(object sender, KeyEventArgs e)
        {
            try
            {
                if (!EditCheck())
                {
                    return;
                }
                // Enter moves focus off the desktop URL box, and its LostFocus commit follows.
                if (Keyboard.IsKeyDown(Key.Enter))
                {
                    FocusToParent(_Kc.TextBox_VisitUrl);
                }
            }
            catch (Exception ex) { LogHelper.Print.Error(ex); }
        }

        /// <summary>
        /// 访问URL值更改事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Ctl_VisitUrl_OnUpdateEvent(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!EditCheck())
                {
                    return;
                }
                String value = _Kc.TextBox_VisitUrl.Text.Trim();
                HttpCheck(ref value);
                _Kc.TextBox_VisitUrl.Text = value;
                if (_SelectOne != null)
                {
                    if (_SelectOne.VisitUrl != value)
                    {
                        Command.EditCommand.Keyword_Edit(_CurrentDbPath, _SelectedUuids, "VisitUrl", value);
                    }
                }
                else
                {
                    // _SelectMulti remembers the last value sent to the multi-selection, so
                    // repeated blurs with unchanged text send nothing. It is replaced whenever
                    // _OnLoadDataIndex sees a new selection flag.
                    if (_SelectMulti.VisitUrl != value)
                    {
                        _SelectMulti.VisitUrl = value;
                        Command.EditCommand.Keyword_Edit(_CurrentDbPath, _SelectedUuids, "VisitUrl", value);
                    }
                }
            }
            catch (Exception ex) { LogHelper.Print.Error(ex); }
        }

        /// <summary>
        /// 移动访问URL值更改事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Ctl_MobileVisitUrl_OnKeyDownEvent(object sender, KeyEventArgs e)
        {
            try
            {
                if (!EditCheck())
                {
                    return;
                }
                // Enter moves focus off the mobile URL box, and its LostFocus commit follows.
                if (Keyboard.IsKeyDown(Key.Enter))
                {
                    FocusToParent(_Kc.TextBox_MobileVisitUrl);
                }
            }
            catch (Exception ex) { LogHelper.Print.Error(ex); }
        }

        /// <summary>
        /// 移动访问URL值更改事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Ctl_MobileVisitUrl_OnUpdateEvent(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!EditCheck())
                {
                    return;
                }
                // Same normalisation, write-back and comparison as the desktop URL, against
                // MobileVisitUrl.
                String value = _Kc.TextBox_MobileVisitUrl.Text.Trim();
                HttpCheck(ref value);
                _Kc.TextBox_MobileVisitUrl.Text = value;
                if (_SelectOne != null)
                {
                    if (_SelectOne.MobileVisitUrl != value)
                    {
                        Command.EditCommand.Keyword_Edit(_CurrentDbPath, _SelectedUuids, "MobileVisitUrl", value);
                    }
                }
                else
                {
                    // The multi-selection value is recorded before sending, as for the desktop
                    // URL.
                    if (_SelectMulti.MobileVisitUrl != value)
                    {

                        _SelectMulti.MobileVisitUrl = value;
                        Command.EditCommand.Keyword_Edit(_CurrentDbPath, _SelectedUuids, "MobileVisitUrl", value);
                    }
                }
            }
            catch (Exception ex) { LogHelper.Print.Error(ex); }
        }

        /// <summary>
        /// 值更改事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Ctl_Word_OnKeyDownEvent(object sender, KeyEventArgs e)
        {
            try
            {
                if (!EditCheck())
                {
                    return;
                }
                // Enter moves focus off the keyword box, and its LostFocus commit follows.
                if (Keyboard.IsKeyDown(Key.Enter))
                {
                    FocusToParent(_Kc.TextBox_Word);
                }
            }
            catch (Exception ex) { LogHelper.Print.Error(ex); }
        }

        /// <summary>
        /// 值更改事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Ctl_Word_OnUpdateEvent(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!EditCheck()) { return; }
                // The keyword text is only trimmed. For one keyword, ControlData makes the box
                // read-only unless the record's Tag is Add. SetControlMulti leaves it writable for
                // multi-edit.
                String value = _Kc.TextBox_Word.Text.Trim();
                if (_SelectOne != null)
                {
                    if (_SelectOne.Word != value)
                    {
                        Command.EditCommand.Keyword_Edit(_CurrentDbPath, _SelectedUuids, "Word", value);
                    }
                }
                else
                {
                    // As with the URLs, _SelectMulti.Word holds the last keyword text sent to the
                    // whole selection.
                    if (_SelectMulti.Word != value)
                    {
                        _SelectMulti.Word = value;
                        Command.EditCommand.Keyword_Edit(_CurrentDbPath, _SelectedUuids, "Word", value);
                    }
                }
            }
            catch (Exception ex) { LogHelper.Print.Error(ex); }
        }

        /// <summary>
        /// The entry point for a refresh. It closes the edit gate at once by clearing _IsShowPanel,
        /// records the key and queues the work rather than loading inline. A null key queues a task
        /// without parameters, which _OnReadData turns into a clear-and-disable.
        /// </summary>
        public void ToLoadData(DBKey aKey)
        {
            try
            {
                _IsShowPanel = false;
                _CurrentDbPath = aKey;
                if (aKey == null)
                {
                    // The null is typed as Object[], so it matches the array form passed in the
                    // other branch.
                    LIFOTaskState taskState = new LIFOTaskState((Object[])null);
                    _LfTimer.AddTask(taskState);
                }
                else
                {
                    LIFOTaskState taskState = new LIFOTaskState(new Object[] { _CurrentDbPath });
                    _LfTimer.AddTask(taskState);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }

        }

        /// <summary>
        /// 读取数据
        /// </summary>
        /// <param name="aTaskState"></param>
        private void _OnReadData(LIFOTaskState aTaskState)
        {
            // Runs as the LIFOTaskTimer callback. TaskCancel is checked before and after unpacking
            // the key, so a cancelled task is dropped before it loads. The lock on _ThreadLoad
            // keeps loads and clears from interleaving their writes to the shared selection
            // fields.
            try
            {
                if (aTaskState != null && aTaskState.TaskParam != null)
                {
                    if (aTaskState.TaskCancel) { return; }
                    // TaskParam is the Object[] built in ToLoadData, and element 0 is the DBKey.
                    DBKey aDbKey = (aTaskState.TaskParam as Object[])[0] as DBKey;
                    if (aTaskState.TaskCancel) { return; }
                    lock (_ThreadLoad)
                    {
                        _OnLoadDataIndex(aDbKey);
                    }
                }
                else
                {
                    if (aTaskState.TaskCancel) { return; }
                    // With no parameter there is no data source. ToClear resets all selection
                    // state and the controls, and then the panel is disabled.
                    lock (_ThreadLoad)
                    {
                        ToClear();
                        EnableControl(false);
                    }
                }
            }
            catch (Exception ex) { LogHelper.Print.Error(ex); }
        }

        /// <summary>
        /// 读取数据
        /// </summary>
        /// <param name="aDbKey"></param>
        private void _OnLoadDataIndex(DBKey aDbKey)
        {
            try
            {
                // The selection is re-read on every load. A null or empty result clears and
                // disables the panel and leaves _IsShowPanel false, so EditCheck keeps refusing
                // edits.
                _SelectedUuids = new List<long>();
                if (GetSelectedUuid != null)
                {
                    _SelectedUuids = GetSelectedUuid();
                }
                if (_SelectedUuids == null || _SelectedUuids.Count == 0)
                {
                    ToClear();
                    EnableControl(false);
                    return; 
                }
                // 多项
                if (_SelectedUuids.Count > 1)
                {
                    // For several ids, the blank form and a fresh _SelectMulti are built only when
                    // the selection flag changes. A reload of the same selection therefore keeps
                    // the values already sent. The error list is emptied and _SelectOne dropped,
                    // so the handlers take the multi path.
                    EnableControl(true);
                    string currentSelectFlag = _GetSelectFlag(_SelectedUuids);
                    if (currentSelectFlag != _SelectFlag)
                    {
                        this._SelectFlag = currentSelectFlag;
                        this._SelectMulti = new MKeyword();
                        this.SetControlMulti();
                    }
                    SetControlStatus(null);
                    this._SelectOne = null;
                    this._IsShowPanel = true;
                }
                //单项
                else if (_SelectedUuids.Count == 1)
                {
                    // For one id, the record is fetched by index with the given key. If it is
                    // found, its error list and values fill the panel. The flag is reset to empty,
                    // so the next multi-selection always counts as changed and rebuilds its form.
                    EnableControl(true);
                    this._SelectOne = BKeyword.GetByIndex(aDbKey, _SelectedUuids[0]);
                    if (this._SelectOne != null)
                    {
                        SetControlStatus(_SelectOne);
                        this.ControlData(_SelectOne);
                    }
                    this._SelectFlag = "";
                    this._SelectMulti = null;
                    // _IsShowPanel is set as the last step in both branches, which reopens
                    // EditCheck.
                    this._IsShowPanel = true;
                }
            }
            catch (Exception ex) { LogHelper.Print.Error(ex); }
        }

        /// <summary>
        /// 获取选项唯一标识
        /// </summary>
        /// <param name="aSelectedUuid"></param>
        /// <returns></returns>
        private string _GetSelectFlag(List<long> aSelectedUuid)
        {
            // Builds a short fingerprint from the count and up to three ids: the first, middle and
            // last. Selections that agree on count and on those ids get the same flag, so
            // _OnLoadDataIndex treats them as unchanged. For an empty list the default branch
            // throws before assigning, the error is logged and the empty string is returned.
            string result = "";
            try
            {
                int length = aSelectedUuid.Count;
                switch (length)
                {
                    case 1:
                        result = length + "选择:" + aSelectedUuid[0];
                        break;
                    case 2:
                        result = length + "选择:"
                        + aSelectedUuid[0] + ","
                        + aSelectedUuid[1];
                        break;
                    default:
                        // Integer division picks the middle index. For example, [5, 8, 9, 12]
                        // gives index 2 and the flag "4选择:5,9,12", and three ids give index 1.
                        int index = length / 2;
                        result = length + "选择:"
                        + aSelectedUuid[0] + ","
                        + aSelectedUuid[index] + ","
                        + aSelectedUuid[length - 1];
                        break;
                }
            }
            catch (Exception ex) { LogHelper.Print.Error(ex); }
            return result;
        }

        /// <summary>
        /// HTTP 检查
        /// </summary>
        /// <param name="aUrl"></param>
        public void HttpCheck(ref string aUrl)
        {
            try
            {
                if (!String.IsNullOrEmpty(aUrl) && !aUrl.StartsWith("http://") && !aUrl.StartsWith("https://"))
                {
                    aUrl = "http://" + aUrl;
                }
            }
            catch (Exception ex) { LogHelper.Print.Error(ex); }
        }

        /// <summary>
        /// 编辑功能检查
        /// </summary>
        /// <returns></returns>
        public Boolean EditCheck()
        {
            // Four conditions must hold: a finished load has marked the panel shown, _OnInit has
            // enabled editing, the id list is non-empty and a data key is set. ToLoadData and
            // ToClear each break at least one of them, so edits are refused while a load is
            // pending and after a clear.
            try
            {
                // 没有加载数据的时候不能使用
                if (!_IsShowPanel || !_IsEnableEdit || _SelectedUuids == null || _SelectedUuids.Count <= 0 || _CurrentDbPath == null)
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex) { LogHelper.Print.Error(ex); }
            return false;
        }

        /// <summary>
        /// 初始化控件状态
        /// </summary>
        public void ToClear()
        {
            // Takes no lock itself, while its call from _OnReadData holds _ThreadLoad. Because
            // _CurrentDbPath is nulled first, handlers raised by the control resets in
            // ClearControlData fail EditCheck and send nothing.
            _CurrentDbPath = null;
            _SelectedUuids.Clear();
            _SelectOne = null;
            _SelectFlag = "";
            _SelectMulti = null;
            SetControlStatus(null);
            ClearControlData();
        }

        /// <summary>
        /// 启用或禁用控件
        /// </summary>
        public void EnableControl(Boolean value)
        {
            // Sets IsEnabled through InvokeHelper.Invoke at Normal priority. The load path calls
            // it with true before filling the panel and with false after clearing it.
            try
            {
                // 执行线程调用
                InvokeHelper.Invoke(_Kc, delegate
                                                {
                                                    _Kc.IsEnabled = value;
                                                }, DispatcherPriority.Normal);
            }
            catch (Exception ex) { LogHelper.Print.Error(ex); }
        }

        /// <summary>
        /// 设置控制项的状态
        /// </summary>
        /// <param name="aModel"></param>
        private void SetControlStatus(MKeyword aModel)
        {
            // A null model, for a multi-selection or a clear, shows an empty error list. Otherwise
            // ErrorManager.GetValidationResult supplies a message for ConflictsStatus and for
            // RepeatStatus when either is non-zero. The list is built off the UI call and assigned
            // to Record_Error in one step.
            try
            {
                if (aModel == null)
                {
                    // 执行线程调用
                    InvokeHelper.Invoke(_Kc, delegate
                    {
                        _Kc.Record_Error.ErrorSource = new List<string>();
                    }, DispatcherPriority.Normal);
                }
                else
                {
                    List<string> errors = new List<string>();
                    if (aModel.ConflictsStatus != 0)
                    {
                        errors.Add(Editor.Domain.Error.ErrorManager.GetValidationResult((Int64)aModel.ConflictsStatus).Message);
                    }
                    if (aModel.RepeatStatus != 0)
                    {
                        errors.Add(Editor.Domain.Error.ErrorManager.GetValidationResult((Int64)aModel.RepeatStatus).Message);
                    }
                    // LocalStatus is parsed as a JSON list of LocalStatusModel, and each entry's
                    // ErrorCode adds one message. A null or empty result adds nothing.
                    List<LocalStatusModel> LocalStatusList = JsonHelper.Deserialize<List<LocalStatusModel>>(aModel.LocalStatus);
                    if (LocalStatusList != null && LocalStatusList.Count > 0)
                    {
                        foreach (var item in LocalStatusList)
                        {
                            errors.Add(Editor.Domain.Error.ErrorManager.GetValidationResult(item.ErrorCode).Message);
                        }
                    }
                    // 执行线程调用
                    InvokeHelper.Invoke(_Kc, delegate
                    {
                        _Kc.Record_Error.ErrorSource = errors;
                    }, DispatcherPriority.Normal);
                }
            }
            catch (Exception ex) { LogHelper.Print.Error(ex); }
        }

        #region 界面函数

        /// <summary>
        /// 清空界面控制项
        /// </summary>
        public void ClearControlData()
        {
            // Empties every input, re-enables and unchecks the price controls, and clears the
            // combos and the status label in one UI call. The combo and check box resets raise
            // their handlers, and EditCheck decides whether any of them sends an edit.
            try
            {
                // 执行线程调用
                InvokeHelper.Invoke(_Kc, delegate
                {
                    _Kc.TextBox_Word.Text = "";
                    _Kc.TextBox_VisitUrl.Text = "";
                    _Kc.TextBox_MobileVisitUrl.Text = "";
                    _Kc.TextBox_Price.Text = "";
                    _Kc.TextBox_Price.IsEnabled = true;
                    _Kc.CheckBox_IsGroupPrice.IsChecked = false;
                    _Kc.ComboBox_MatchType.SelectedItem = null;
                    _Kc.ComboBox_Pause.SelectedItem = null;
                    _Kc.ComboBox_MatchPrefer.SelectedItem = null;
                    _Kc.Label_Status.Content = "";
                }, DispatcherPriority.Normal);
            }
            catch (Exception ex) { LogHelper.Print.Error(ex); }
        }

        /// <summary>
        /// 设置多项编辑时的界面控制项
        /// </summary>
        public void SetControlMulti()
        {
            // Does the same blanking as ClearControlData. It also makes the keyword box writable
            // again, since a single record may have locked it, and shows a status prompt marking
            // multi-edit mode.
            try
            {
                // 执行线程调用
                InvokeHelper.Invoke(_Kc, delegate
                {
                    this._Kc.TextBox_Word.IsReadOnly = false;
                    _Kc.TextBox_Word.Text = "";
                    _Kc.TextBox_VisitUrl.Text = "";
                    _Kc.TextBox_MobileVisitUrl.Text = "";
                    _Kc.TextBox_Price.Text = "";
                    _Kc.TextBox_Price.IsEnabled = true;
                    _Kc.CheckBox_IsGroupPrice.IsChecked = false;
                    _Kc.ComboBox_MatchType.SelectedItem = null;
                    _Kc.ComboBox_Pause.SelectedItem = null;
                    _Kc.ComboBox_MatchPrefer.SelectedItem = null;
                    _Kc.Label_Status.Content = "【多项编辑】请从左侧配置功能区选择项目后再编辑：";
                }, DispatcherPriority.Normal);
            }
            catch (Exception ex) { LogHelper.Print.Error(ex); }
        }

        /// <summary>
        /// 设置数据
        /// </summary>
        /// <param name="aModel"></param>
        private void ControlData(MKeyword aModel)
        {
            // Copies one record into the controls in a single UI call. The keyword box is writable
            // only when Tag is Add. A price of 0 is shown as the checked group-price box with a
            // disabled text box. Any other price is shown with two decimals, so 1.5 appears as
            // "1.50".
            try
            {
                // 执行线程调用
                InvokeHelper.Invoke(_Kc, delegate
                {
                    _Kc.TextBox_Word.Text = aModel.Word;
                    if (aModel.Tag == Editor.Domain.CommEnum.ETagType.Add)
                    {
                        this._Kc.TextBox_Word.IsReadOnly = false;
                    }
                    else
                    {
                        this._Kc.TextBox_Word.IsReadOnly = true;
                    }
                    _Kc.TextBox_VisitUrl.Text = aModel.VisitUrl;
                    _Kc.TextBox_MobileVisitUrl.Text = aModel.MobileVisitUrl;
                    if (aModel.Price == 0)
                    {
                        _Kc.TextBox_Price.IsEnabled = false;
                        _Kc.CheckBox_IsGroupPrice.IsChecked = true;
                        _Kc.TextBox_Price.Text = "组合价格";
                    }
                    else
                    {
                        _Kc.TextBox_Price.IsEnabled = true;
                        _Kc.CheckBox_IsGroupPrice.IsChecked = false;
                        _Kc.TextBox_Price.Text = aModel.Price.ToString(@"0.00");
                    }
                    // 更新匹配方式
                    foreach (CommonControlItem item in _Kc.ComboBox_MatchType.ItemsSource)
                    {
                        // Combo items are matched by Value: as Int32 for MatchType and Pause, and
                        // as the enum for MatchPrefer below. When no item matches, the previous
                        // selection stays.
                        if ((Int32)item.Value == (Int32)aModel.MatchType)
                        {
                            _Kc.ComboBox_MatchType.SelectedItem = item;
                            break;
                        }
                    }
                    // 更新是否暂停
                    foreach (CommonControlItem item in _Kc.ComboBox_Pause.ItemsSource)
                    {
                        if ((Int32)item.Value == (Int32)aModel.Pause)
                        {
                            _Kc.ComboBox_Pause.SelectedItem = item;
                            break;
                        }
                    }
                    // 更新匹配优先级
                    foreach (CommonControlItem item in _Kc.ComboBox_MatchPrefer.ItemsSource)
                    {
                        if ((Editor.Domain.CommEnum.EKeywordMatchPrefer)item.Value == aModel.MatchPrefer)
                        {
                            _Kc.ComboBox_MatchPrefer.SelectedItem = item;
                            break;
                        }
                    }
                    // The status label takes whatever GetAttachBinderData returns for the record's
                    // OnlineStatus.
                    _Kc.Label_Status.Content = aModel.OnlineStatus.GetAttachBinderData();
                }, DispatcherPriority.Normal);
            }
            catch (Exception ex) { LogHelper.Print.Error(ex); }
        }

        /// <summary>
        /// Does nothing when _Kc is null. Otherwise it walks up the logical Parent chain from
        /// aFocus to the first focusable element and makes that element the focused one in aFocus's
        /// focus scope. If no ancestor is focusable, parent ends as null, and the scope's focused
        /// element is set to null.
        /// </summary>
        private void FocusToParent(FrameworkElement aFocus)
        {
            if (_Kc != null)
            {
                // 执行线程调用
                InvokeHelper.Invoke(_Kc, delegate
                {
                    //移动焦点到行
                    FrameworkElement parent = (FrameworkElement)aFocus.Parent;
                    while (parent != null && parent != null && parent.Focusable == false)
                    {
                        parent = (FrameworkElement)parent.Parent;
                    }
                    FocusManager.SetFocusedElement(FocusManager.GetFocusScope(aFocus), parent);
                }, DispatcherPriority.Normal);
            }
        }

        #endregion

    }
}
