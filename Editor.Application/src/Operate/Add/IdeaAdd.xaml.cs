using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Editor.Domain;
using Editor.Domain.Common;
using Editor.Domain.CommEnum;
using Editor.Domain.Config;
using Editor.Domain.EditorDB;
using Pro.ExControls.Windows;
using Editor.BLL.EditorDB;
using Editor.Domain.Error;
using Editor.Application;
using Editor.Application.MainWindow;
using Editor.Application.Command;
using Editor.Application.Selector;

namespace Editor.Application.Operate.Add
{
	/// <summary>
	/// IdeaAdd.xaml 的交互逻辑
	/// </summary>
	public partial class IdeaAdd : PopupWindow
	{
		#region 类变量
		/// <summary>
		/// Key passed on to the tree helper, the domain selectors, validation and the add command.
		/// </summary>
		private DBKey mKey ;
		/// <summary>
		/// Starts as the constructor's parents, which OnLoad uses to preselect tree nodes; Save
		/// overwrites it with the groups actually selected in the tree.
		/// </summary>
		private List<long> mParents ;
		/// <summary>
		/// Created in FormInit; if that step throws, later calls such as Search, Save and OnLoad
		/// fail on the null field and only log the exception.
		/// </summary>
		private EditorSelectTreeHelper mTreeHelper;
		/// <summary>
		/// 搜索延时对象
		/// </summary>
		private DispatcherTimer mDelaySearch ;
		/// <summary>
		/// 预览延时对象
		/// </summary>
		private DispatcherTimer mDelayPreview ;

		/// <summary>
		/// 预览对象
		/// </summary>
		private IdeaPreviewModel mPreviewModel = new IdeaPreviewModel();

		#endregion
		#region 构造函数
		/// <summary>
		/// 创意添加
		/// </summary>
		/// <param name="aKey"></param>
		/// <param name="aParents"></param>
		public IdeaAdd(DBKey aKey , List<long> aParents)
		{
			
			// Must run before FormInit, because the named controls that FormInit wires up are
			// created here.
			InitializeComponent();
			// 绑定关键字
			this.mKey = aKey;
			// 绑定父节点
			this.mParents = aParents ;
			// 页面加载
			this.FormInit();
		}

		#region 窗体初始化
		/// <summary>
		/// 窗体初始化
		/// </summary>
		private void FormInit()
		{
			// All wiring sits in one try, so an exception stops the remaining handlers from being
			// attached but is only logged and the window still opens. radioButton_All is checked
			// before its Checked handler is attached, so no search runs during construction.
			try
			{
				#region 树
				// 目录树
				this.mTreeHelper = new EditorSelectTreeHelper(this.MySelectTree, EDataType.Account, EDataType.Plan, EDataType.Group);
				// 状态选择
				this.radioButton_All.IsChecked = true;
				// 全部
				this.radioButton_All.Checked += (s,e) => { this.Search();};
				// 空
				this.radioButton_Empty.Checked += (s, e) => { this.Search(); };
				// 有效
				this.radioButton_Effective.Checked += (s, e) => { this.Search(); };
				// 暂停
				this.radioButton_Pause.Checked += (s, e) => { this.Search(); };

				// 保存
				this.Button_Save.Click += (a, b) => { this.Save(a, b); };
				// 取消
				this.Button_Cancel.Click += (a, b) => { this.Cancel(a, b); };
				// 载入
				this.Loaded += this.OnLoad;
				#endregion
				#region 选择下拉框赋值
				// 值
				this.ComboBox_Pause.SelectedValuePath = "Value";
				// 值显示
				this.ComboBox_Pause.DisplayMemberPath = "Text";
				// 源
				this.ComboBox_Pause.ItemsSource = CommonDataSource.PauseSource;
				// 默认暂停
				this.ComboBox_Pause.SelectedIndex = 0;
				#endregion
				#region 文本框赋值
				// 访问的url
				this.TextBox_VisitURL.LostFocus += (s, e) => { this.SpellVisitURL(); };
				// 展示的url
				this.TextBox_ShowURL.LostFocus += (s, e) => { this.SpellShowURL(); };
				// 移动端访问url
				this.TextBox_MobileVisitURL.LostFocus += (s, e) => { this.SpellMobileVisitURL(); };
				// 移动端展示的url
				this.TextBox_MobileShowURL.LostFocus += (s, e) => { this.SpellMobileShowURL(); };
				#endregion
				#region 搜索
				// 树搜索准备
				this.mDelaySearch = new DispatcherTimer();
				// 时间间隔
				this.mDelaySearch.Interval = new TimeSpan(0, 0, 0, 0, EditorConfig.TextSearchDelay);
				// 时间经过
				this.mDelaySearch.Tick += (a, b) => { this.SearchTick(); };
				// Each text change only restarts mDelaySearch; typing three characters within one
				// interval ends in a single Search call.
				this.textBox_Search.TextChanged+=(a,b)=> { this.TextSearchChanged();};
				#endregion
				#region 选择
				// 选择访问域名
				this.Button_VisitURL_Selector.Click += (a, b) => { this.Visit_Domain_Selector(); };
				// 选择显示域名
				this.Button_ShowURL_Selector.Click += (a, b) => { this.Show_Domain_Selector(); };
				// 访问 URL
				this.Button_VisitURL_Open.Click += (a, b) => { this.Visit_Url_Open(); };
				// 显示 URL
				this.Button_ShowURL_Open.Click += (a, b) => { this.Show_Url_Open(); };
				// 移动端选择访问域名
				this.Button_MobileVisitURL_Selector.Click += (a, b) => { this.Mobile_Visit_Domain_Selector(); };
				// 移动端选择显示域名
				this.Button_MobileShowURL_Selector.Click += (a, b) => { this.Mobile_Show_Domain_Selector(); };
				// 移动端显示 URL
				this.Button_MobileShowURL_Open.Click += (a, b) => { this.Mobile_Show_Url_Open(); };
				// 移动端访问 URL
				this.Button_MobileVisitURL_Open.Click += (a, b) => { this.Mobile_Visit_Url_Open(); };
				#endregion
				#region 预览
				// 预览准备
				this.mDelayPreview = new DispatcherTimer();
				// 时间间隔
				this.mDelayPreview.Interval = new TimeSpan(0, 0, 0, 0, EditorConfig.TextPreviewDelay);
				// 时间经过
				this.mDelayPreview.Tick += (a, b) => { this.PreviewTick(); };
				// Only Title, Description1, VisitURL and ShowURL feed the preview. When a
				// LostFocus handler rewrites VisitURL or ShowURL, that rewrite raises TextChanged
				// and restarts the preview timer.
				this.TextBox_Title.TextChanged += this.PreviewTextChanged;
				this.TextBox_Description1.TextChanged += this.PreviewTextChanged;
				this.TextBox_VisitURL.TextChanged += this.PreviewTextChanged;
				this.TextBox_ShowURL.TextChanged += this.PreviewTextChanged;
				#endregion
			}
			catch (Exception ex)
			{
				// Initialization errors are logged, not rethrown.
				LogHelper.Print.Error(ex);
			}
		}
		#endregion
		#region 选择
		/// <summary>
		/// 展示访问 url
		/// </summary>
		private void Show_Url_Open()
		{
			try
			{
			// Opens the trimmed box text as it stands; show URLs normally have had their scheme
			// stripped by ShowUrlCheck.
			ProcessHelper.ProcessExplorer(this.TextBox_ShowURL.Text.Trim());
			}
			catch (Exception ex)
			{
				LogHelper.Print.Error(ex);
			}
		}
		/// <summary>
		/// 访问 url
		/// </summary>
		private void Visit_Url_Open()
		{
			try
			{
			ProcessHelper.ProcessExplorer(this.TextBox_VisitURL.Text.Trim());
			}
			catch (Exception ex)
			{
				LogHelper.Print.Error(ex);
			}
		}
		/// <summary>
		/// 移动端展示访问 url
		/// </summary>
		private void Mobile_Show_Url_Open()
		{
			try
			{
			ProcessHelper.ProcessExplorer(this.TextBox_MobileShowURL.Text.Trim());
			}
			catch (Exception ex)
			{
				LogHelper.Print.Error(ex);
			}
		}
		/// <summary>
		/// 移动端访问 url
		/// </summary>
		private void Mobile_Visit_Url_Open()
		{
			try
			{
			ProcessHelper.ProcessExplorer(this.TextBox_MobileVisitURL.Text.Trim());
			}
			catch (Exception ex)
			{
				LogHelper.Print.Error(ex);
			}
		}
		/// <summary>
		///  选择展示访问 Domain
		/// </summary>
		private void Show_Domain_Selector()
		{
			try
			{
			// The selector is shown modally with this window as owner, so the code below runs only
			// after it closes.
			PCDomainSelector aDomainSelector = new PCDomainSelector(this.mKey, this);

			aDomainSelector.ShowDialog();

			// The box changes only when the selector reports true; cancelling leaves the current
			// text untouched.
			if (aDomainSelector.ReturnResult == true)
			{
				// Show URLs are stored without a scheme, so the picked domain goes through
				// ShowUrlCheck before being displayed.
				string aUrl = aDomainSelector.ReturnData;
				// url 检测
				this.ShowUrlCheck(ref aUrl);
				// 赋值
				this.TextBox_ShowURL.Text = aUrl;
			}
			}
			catch (Exception ex)
			{
				LogHelper.Print.Error(ex);
			}
		}
		/// <summary>
		/// 选择访问 Domain
		/// </summary>
		private void Visit_Domain_Selector()
		{
			try
			{
			PCDomainSelector aDomainSelector = new PCDomainSelector(this.mKey, this);

			aDomainSelector.ShowDialog();

			if (aDomainSelector.ReturnResult == true)
			{
				string aUrl = aDomainSelector.ReturnData;
				// url 检测
				this.HttpCheck(ref aUrl);
				// 赋值
				this.TextBox_VisitURL.Text = aUrl;
			}
			}
			catch (Exception ex)
			{
				LogHelper.Print.Error(ex);
			}
		}
		/// <summary>
		/// 选择移动端显示 Domain
		/// </summary>
		private void Mobile_Show_Domain_Selector()
		{
			try
			{
			// Mobile boxes use the mobile selector, with the same normalization as the PC show
			// box.
			MobileDomainSelector aDomainSelector = new MobileDomainSelector(this.mKey, this);

			aDomainSelector.ShowDialog();

			if (aDomainSelector.ReturnResult == true)
			{
				string aUrl = aDomainSelector.ReturnData;

				this.ShowUrlCheck(ref aUrl);

				this.TextBox_MobileShowURL.Text = aUrl;
			}
			}
			catch (Exception ex)
			{
				LogHelper.Print.Error(ex);
			}
		}
		/// <summary>
		/// 选择移动端访问 Domain
		/// </summary>
		private void Mobile_Visit_Domain_Selector()
		{
			try
			{
			// Same flow as the PC visit selector, with the mobile selector and mobile visit box.
			MobileDomainSelector aDomainSelector = new MobileDomainSelector(this.mKey, this);
			aDomainSelector.ShowDialog();
			if (aDomainSelector.ReturnResult == true)
			{
				string aUrl = aDomainSelector.ReturnData;

				this.HttpCheck(ref aUrl);

				this.TextBox_MobileVisitURL.Text = aUrl;
			}
			}
			catch (Exception ex)
			{
				LogHelper.Print.Error(ex);
			}
		}
		#endregion
		#region 搜索
		/// <summary>
		/// 搜索定时
		/// </summary>
		private void SearchTick()
		{
			// Fires once the typing pause reaches TextSearchDelay.
			try
			{
				this.Search();
			}
			catch (Exception ex)
			{
				LogHelper.Print.Error(ex);
			}
			finally
			{
				// Stopping in finally makes the timer one-shot, even when Search throws.
				this.mDelaySearch.Stop();
			}
		}
		/// <summary>
		/// 文本搜索变动
		/// </summary>
		private void TextSearchChanged()
		{
			try
			{
			// 值
			string aValue = this.textBox_Search.Text;
			// 延时搜索
			if (mDelaySearch.IsEnabled)
			{
				// Stop then Start restarts the interval from zero, so the search waits for the
				// last keystroke.
				this.mDelaySearch.Stop();
			}
			this.mDelaySearch.Start();
			}
			catch (Exception ex)
			{
				LogHelper.Print.Error(ex);
			}
		}
		/// <summary>
		/// 搜索
		/// </summary>
		private void Search()
		{
			try
			{
				// Builds one search request per call; the radio buttons choose at most one extra
				// filter besides the text.
				TreeViewSearchTask aSearch = new TreeViewSearchTask();
				// 域关键字
				aSearch.Key = this.mKey;
				// The trimmed text is always set, even when empty.
				string aName = this.textBox_Search.Text.Trim();
				// 搜索名称
				aSearch.Search[TreeViewSearchType.Text] = aName;
				// 全部
				if (this.radioButton_All.IsChecked == true)
				{
				}
				// 存在
				else if (this.radioButton_Empty.IsChecked == true)
				{
					// The Empty option filters by existence with ExistStatus 0 for the Idea data
					// type.
					aSearch.Search[TreeViewSearchType.Exist] = new TreeViewSearchExist() { ExistStatus = 0, Type = EDataType.Idea };
				}
				// 有效
				else if (this.radioButton_Effective.IsChecked == true)
				{
					// The Effective option filters on the Group_Effective online status.
					aSearch.Search[TreeViewSearchType.OnlineStatus] = EOnlineStatus.Group_Effective;
				}
				// 暂停
				else if (this.radioButton_Pause.IsChecked == true)
				{
					// The Pause option filters on the paused state.
					aSearch.Search[TreeViewSearchType.Pause] = EPause.pause;
				}
				// The search box is disabled while ToSearch runs, which drops its focus, so focus
				// is put back afterwards only when it was there before.
				bool aIsSearchFocus = this.textBox_Search.IsFocused;
				this.textBox_Search.IsEnabled = false;
				// 搜索
				this.mTreeHelper.ToSearch(aSearch);
				this.textBox_Search.IsEnabled = true;
				if (aIsSearchFocus)
				{
					this.textBox_Search.Focus();
				}
			}
			catch (Exception ex)
			{
				LogHelper.Print.Error(ex);
			}
		}
		#endregion
		#region 预览
		/// <summary>
		/// 定时预览
		/// </summary>
		private void PreviewTick()
		{
			// Copies the current texts into the shared mPreviewModel, then PreviewHelper renders
			// that model into TextBlock_Preview.
			try
			{
				// 获取数据
				this.PreviewEdit(this.mPreviewModel);
				// 预览
				PreviewHelper.PreviewIdea(this.mPreviewModel, this.TextBlock_Preview);
			}
			catch (Exception ex)
			{
				LogHelper.Print.Error(ex);
			}
			finally
			{
				// 停止
				this.mDelayPreview.Stop();
			}
		}
		/// <summary>
		/// 编辑后预览
		/// </summary>
		internal void PreviewEdit(IdeaPreviewModel aModel)
		{
			try
			{
			// Copies raw, untrimmed text, unlike Create; the preview shows exactly what is typed.
			aModel.Title = this.TextBox_Title.Text;
			aModel.Desc1 = this.TextBox_Description1.Text;
			aModel.VisitUrl= this.TextBox_VisitURL.Text;
			aModel.ShowUrl = this.TextBox_ShowURL.Text;
			}
			catch (Exception ex)
			{
				LogHelper.Print.Error(ex);
			}
		}
		/// <summary>
		/// 延时预览
		/// </summary>
		private void DelayPreview()
		{
			try
			{
			// 延时预览
			if (mDelayPreview.IsEnabled)
			{
				// Same restart pattern as the search timer, using TextPreviewDelay.
				this.mDelayPreview.Stop();
			}
			this.mDelayPreview.Start();
			}
			catch (Exception ex)
			{
				LogHelper.Print.Error(ex);
			}
		}
		/// <summary>
		/// 编辑设置
		/// </summary>
		private void PreviewTextChanged(object sender, TextChangedEventArgs e)
		{
			// Handler shared by the four preview text boxes; it only delays the preview.
			try
			{
			// 延时预览
			this.DelayPreview();
			}
			catch (Exception ex)
			{
				LogHelper.Print.Error(ex);
			}
		}
		#endregion
		#region 编辑URL
		/// <summary>
		/// 拼接访问 url
		/// </summary>
		private void SpellVisitURL()
		{
			try
			{
			string aUrl = this.TextBox_VisitURL.Text.Trim();
			this.HttpCheck(ref aUrl);
			this.TextBox_VisitURL.Text = aUrl;
			}
			catch (Exception ex)
			{
				LogHelper.Print.Error(ex);
			}
		}
		/// <summary>
		/// 拼接显示 url
		/// </summary>
		private void SpellShowURL()
		{
			try
			{
			string aUrl = this.TextBox_ShowURL.Text.Trim();
			this.ShowUrlCheck(ref aUrl);
			this.TextBox_ShowURL.Text = aUrl;
			}
			catch (Exception ex)
			{
				LogHelper.Print.Error(ex);
			}
		}
		/// <summary>
		/// 移动端拼接访问 url
		/// </summary>
		private void SpellMobileVisitURL()
		{
			try
			{
			// Mobile counterpart of SpellVisitURL.
			string aUrl = this.TextBox_MobileVisitURL.Text.Trim();
			this.HttpCheck(ref aUrl);
			this.TextBox_MobileVisitURL.Text = aUrl;
			}
			catch (Exception ex)
			{
				LogHelper.Print.Error(ex);
			}
		}
		/// <summary>
		/// 移动端拼接显示 url
		/// </summary>
		private void SpellMobileShowURL()
		{
			try
			{
			// Mobile counterpart of SpellShowURL.
			string aUrl = this.TextBox_MobileShowURL.Text.Trim();
			this.ShowUrlCheck(ref aUrl);
			this.TextBox_MobileShowURL.Text = aUrl;
			}
			catch (Exception ex)
			{
				LogHelper.Print.Error(ex);
			}
		}
		#endregion
		#region 保存操作
		/// <summary>
		///  有效性检查
		/// </summary>
		/// <param name="aModel"></param>
		/// <returns></returns>
		public bool ToValidation(MIdea aModel)
		{
			try
			{
			// Delegates all rules to BIdea.ToValid; only the first result's message is shown, and
			// any result blocks the save.
			List<ValidResult> aValid = BIdea.ToValid(this.mKey, aModel, null, false);
			if (aValid != null && aValid.Count > 0)
			{
				 // 错误提示
				 MessageDialog.Show(aValid[0].Message);
				return false;
			}
				return true;
			}
			catch (Exception ex)
			{
				// An exception during validation also returns false, so nothing is added.
				LogHelper.Print.Error(ex);
				return false;
			}
		}
		/// <summary>
		/// 创建模型
		/// </summary>
		/// <param name="aKey"></param>
		/// <returns></returns>
		private MIdea Create(DBKey aKey)
		{
			// Created outside the try, so a failure partway still returns a partly filled model,
			// which then goes to validation.
			MIdea aModel = new MIdea();
			try
			{
				// 默认值
				BIdea.SetAddDefault(aKey, aModel);
				// Text is trimmed here, and the URLs below are normalized again, because a box may
				// not have lost focus before Save was clicked.
				aModel.Title = this.TextBox_Title.Text.Trim();
				aModel.Desc1 = this.TextBox_Description1.Text.Trim();
				aModel.Desc2 = this.TextBox_Description2.Text.Trim();
				string aUrl = this.TextBox_VisitURL.Text.Trim();
				this.HttpCheck(ref aUrl);
				aModel.VisitUrl = aUrl;

				aUrl = this.TextBox_ShowURL.Text.Trim();
				this.ShowUrlCheck(ref aUrl);
				aModel.ShowUrl = aUrl;

				aUrl = this.TextBox_MobileVisitURL.Text.Trim();
				this.HttpCheck(ref aUrl);
				aModel.MobileVisitUrl = aUrl;

				aUrl = this.TextBox_MobileShowURL.Text.Trim();
				this.ShowUrlCheck(ref aUrl);
				aModel.MobileShowUrl = aUrl;

				// 暂停
				CommonControlItem aCommon = null;
				// Falls back to enable only when no CommonControlItem is selected; the combo box
				// starts at index 0.
				EPause aPause = EPause.enable;
				aCommon = this.ComboBox_Pause.SelectedItem as CommonControlItem;
				if (aCommon != null)
				{
					// The item's Value is cast straight to EPause, so PauseSource values must
					// match that enum.
					aPause = (EPause)aCommon.Value;
				}
				aModel.Pause = aPause;
				// 设置Repeat
				BIdea.UpdateRepeat(aModel);
				// 设置备份
				BIdea.UpdateBak(aModel);
			}
			catch (Exception ex)
			{
				LogHelper.Print.Error(ex);
			}
			return aModel;
		}
		/// <summary>
		///  执行检查
		/// </summary>
		/// <param name="aUrl"></param>
		/// <returns></returns>
		public void HttpCheck(ref string aUrl)
		{
			try
			{
			if (!string.IsNullOrEmpty(aUrl) && !aUrl.StartsWith("http://") && !aUrl.StartsWith("https://"))
			{
				aUrl = "http://" + aUrl;
			}
			}
			catch (Exception ex)
			{
				LogHelper.Print.Error(ex);
			}
		}
		/// <summary>
		/// 执行检查 剔除 http://    https://
		/// </summary>
		/// <param name="aUrl"></param>
		/// <returns></returns>
		public void ShowUrlCheck(ref string aUrl)
		{
			try
			{
			if (!string.IsNullOrEmpty(aUrl))
			{
				if (aUrl.StartsWith("http://"))
				{
					aUrl = aUrl.Remove(0, 7);
				}
				if (aUrl.StartsWith("https://"))
				{
					aUrl = aUrl.Remove(0, 8);
				}
			}
			}
			catch (Exception ex)
			{
				LogHelper.Print.Error(ex);
			}
		}
		#endregion
		#endregion

		#region 关闭
		/// <summary>
		/// 关闭
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Cancel(object sender, RoutedEventArgs e)
		{
			try
			{
			// Closes without saving anything.
			this.Close();
			}
			catch (Exception ex)
			{
				LogHelper.Print.Error(ex);
			}
		}
		#endregion
		#region 保存
		/// <summary>
		/// 添加
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Save(object sender, RoutedEventArgs e)
		{
			// The groups selected in the tree replace the constructor's parents, which only served
			// to preselect nodes.
			try
			{
			// 选择的层级
			this.mParents = this.mTreeHelper.GetSelectGroupIndex();
			// 没有选择层级
			if (this.mParents == null || this.mParents.Count == 0)
			{
				// 提示选择层级
				MessageDialog.Show("请选择广告组!", "提示", MessageBoxButton.OK);
				// Nothing is built or sent until at least one group is selected.
				return;
			}

			// 结果对象
			MIdea aModel = this.Create(this.mKey);
			// 验证
			if (this.ToValidation(aModel))
			{
				// The add runs through AddCommand with a callback, and the window is hidden at
				// once rather than closed, so it still exists when Add_CallBack closes it.
				AddCommand.ToAddIdea(mKey,mParents, aModel, this.Add_CallBack);
				this.Hide();
			}
			}
			catch (Exception ex)
			{
				LogHelper.Print.Error(ex);
			}
		}
		/// <summary>
		/// 保存结果
		/// </summary>
		/// <param name="obj"></param>
		private void Add_CallBack(List<long> obj)
		{
			// The returned list is ignored; the callback only closes the window through
			// InvokeHelper with Normal priority.
			try
			{
				// 关闭窗口
				InvokeHelper.InvokeOnCheck(this, () => { this.Close(); }, System.Windows.Threading.DispatcherPriority.Normal);
			}
			catch (Exception ex)
			{
				LogHelper.Print.Error(ex);
			}
		}
		#endregion
		#region 数据加载
		/// <summary>
		/// 页面加载
		/// </summary>
		private void OnLoad(object sender, RoutedEventArgs e)
		{
			// Runs on Loaded, so the tree is filled with the key and the constructor's parents
			// after the window's controls exist.
			try
			{
			// 加载选择
			this.mTreeHelper.ToLoad(this.mKey, this.mParents);
			}
			catch (Exception ex)
			{
				LogHelper.Print.Error(ex);
			}
		}
		#endregion
	}
}
