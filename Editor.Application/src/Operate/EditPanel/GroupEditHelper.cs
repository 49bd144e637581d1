  /*
   * Connects a group edit panel to the stored group records. ToLoadData queues a task on a
   * LIFOTaskTimer whose callback, ExecRefreshUIData, reads the selection through GetSelectedUuid.
   * With one group selected, the controls are filled from that group's MGroup; with several, they
   * are blanked and enabled by batch rules. Each control handler first passes EditCheck, then
   * turns the entered value into an EditCommand.Group_Edit call keyed by a field name, using a
   * _Multi variant when several groups are selected. Load and ToClear set the shared fields
   * mDBKey, mSelectedUuid, mSingleModel, mMultiModel and IsAllowEdit, and every handler reads
   * them.
   */
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Windows;
  using System.Windows.Controls;
  using System.Windows.Input;
  using System.Windows.Threading;
  using Editor.Application.Command;
  using Editor.Application.Operate.Advanced;
  using Editor.BLL.EditorDB;
  using Editor.Domain;
  using Editor.Domain.CommEnum;
  using Editor.Domain.Common;
  using Editor.Domain.Common.TaskQueue;
  using Editor.Domain.Error;
  using Editor.Domain.EditorDB;
  using Editor.Domain.SQL.Model;
  using Pro.Common;
  
  namespace Editor.Application.Operate.EditPanel
  {
      /// <summary>
      /// GroupEditHelper
      /// </summary>
      public class GroupEditHelper
      {
          #region Private Variable
          /// <summary>
          /// 成员控件
          /// </summary>
          private GroupEdit MemberControl;
          /// <summary>
          /// 返回单个选择的Uuid
          /// </summary>
          public Func<List<long>> GetSelectedUuid;
          /// <summary>
          /// 单个选择数据
          /// </summary>
          private MGroup mSingleModel;
          /// <summary>
          /// 单个选择的Uuid
          /// </summary>
          private string mSingleUuid = "";
          /// <summary>
          /// 多选数据
          /// </summary>
          private MGroup mMultiModel;
          /// <summary>
          /// 可操作
          /// </summary>
          private bool IsAllowEdit = false;
          /// <summary>
          /// 完毕
          /// </summary>
          private bool IsFinish = false;
          /// <summary>
          /// 数据库Key
          /// </summary>
          private DBKey mDBKey;
          /// <summary>
          /// 延迟任务
          /// </summary>
          private LIFOTaskTimer lifo_RefreshUIData;
          /// <summary>
          /// 需要操作的Uuid
          /// </summary>
          private List<long> mSelectedUuid = new List<long>();
          /// <summary>
          /// 当前实例锁
          /// </summary>
          private object lockObj = MyTools.NewGuid();
          #endregion
  
          #region Constructor
          /// <summary>
          ///
          /// </summary>
          /// <param name="aControl">control</param>
          public GroupEditHelper(GroupEdit aControl)
          {
              // The control is stored before InitEvent runs, because every wiring step there
              // dereferences MemberControl.
              this.MemberControl = aControl;
              InitEvent();
          }
          #endregion
  
          #region Group_Event
          /// <summary>
          /// Creates the refresh timer, resets each control to its empty state and attaches the
          /// handlers. The timer must exist before the first ToLoadData call, which only enqueues
          /// tasks on it.
          /// </summary>
          private void InitEvent()
          {
              try
              {
                  // The timer's callback is ExecRefreshUIData, which receives each LIFOTaskState
                  // that ToLoadData adds.
                  lifo_RefreshUIData = new LIFOTaskTimer(ExecRefreshUIData);
                  #region GroupDetail_MouseLeftButtonDown
                  // A click anywhere on the panel moves logical focus away from the text boxes.
                  // That raises their LostFocus handlers and so commits any value still being
                  // typed.
                  MemberControl.MouseLeftButtonDown += GroupDetail_MouseLeftButtonDown;
                  #endregion
                  #region JwTextBox_Name
                  MemberControl.TextBox_Name.Text = "";
                  // The name, price and both ratio boxes share one pattern: KeyDown on Enter
                  // shifts focus away, and LostFocus reads the text and sends the edit.
                  MemberControl.TextBox_Name.LostFocus += JwTextBox_Name_LostFocus;
                  MemberControl.TextBox_Name.KeyDown += JwTextBox_Name_KeyDown;
                  #endregion
                  #region TextBox_Price
                  MemberControl.TextBox_Price.Text = "";
                  MemberControl.TextBox_Price.LostFocus += MemberControl_TextBox_Price_LostFocus;
                  MemberControl.TextBox_Price.KeyDown += MemberControl_TextBox_KeyDown;
                  #endregion
                  #region TextBox_PCRadio
                  MemberControl.TextBox_PCRadio.Text = "";
                  MemberControl.TextBox_PCRadio.LostFocus += TextBox_PCRadio_LostFocus;
                  MemberControl.TextBox_PCRadio.KeyDown += TextBox_PCRadio_KeyDown;
                  #endregion
                  #region TextBox_MobileRadio
                  MemberControl.TextBox_MobileRadio.Text = "";
                  MemberControl.TextBox_MobileRadio.LostFocus += TextBox_MobileRadio_LostFocus;
                  MemberControl.TextBox_MobileRadio.KeyDown += TextBox_MobileRadio_KeyDown;
                  #endregion
                  #region Button_NegativeWord
                  MemberControl.Button_NegativeWord.Content = "设置否定词";
                  MemberControl.Button_NegativeWord.Click += Button_NegativeWord_Click;
                  #endregion
                  #region Button_Ratio
                  MemberControl.Button_Ratio.Content = "设置比例";
                  MemberControl.Button_Ratio.Click += Button_Ratio_Click;
                  #endregion
                  #region ComboBox_Pause
                  // The pause items expose Value and Text. ComboBox_Pause_SelectionChanged and
                  // UpdateControlData both treat each item as a CommonControlItem and read its
                  // Value.
                  MemberControl.ComboBox_Pause.SelectedValuePath = "Value";
                  MemberControl.ComboBox_Pause.DisplayMemberPath = "Text";
                  MemberControl.ComboBox_Pause.ItemsSource = CommonDataSource.PauseSource;
                  MemberControl.ComboBox_Pause.SelectedItem = null;
                  MemberControl.ComboBox_Pause.SelectionChanged += ComboBox_Pause_SelectionChanged;
                  #endregion
                  #region JwCheckBox_IsPlanRadio
                  MemberControl.CheckBox_IsPlanRadio.IsChecked = false;
                  // Checking a plan box writes -1 for that ratio at once. Unchecking only reopens
                  // the text box and waits for its LostFocus handler to send a number.
                  MemberControl.CheckBox_IsPlanRadio.Checked += JwCheckBox_IsPlanRadio_Checked;
                  MemberControl.CheckBox_IsPlanRadio.Unchecked += JwCheckBox_IsPlanRadio_Unchecked;
                  #endregion
                  #region JwCheckBox_IsPlanMobileRadio
                  MemberControl.CheckBox_IsPlanMobileRadio.IsChecked = false;
                  MemberControl.CheckBox_IsPlanMobileRadio.Checked += JwCheckBox_IsPlanMobileRadio_Checked;
                  MemberControl.CheckBox_IsPlanMobileRadio.Unchecked += JwCheckBox_IsPlanMobileRadio_Unchecked;
                  #endregion
                  #region Label_Status
                  MemberControl.Label_Status.Content = "";
                  #endregion
                  // Set only after every handler is attached. If any step above throws, IsFinish
                  // stays false and EditCheck rejects every later edit.
                  IsFinish = true;
              }
              catch (Exception ex)
              {
                  LogHelper.Print.Error(ex);
              }
          }
          #region GroupDetail_MouseLeftButtonDown
          private void GroupDetail_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
          {
              try
              {
                  // Focus goes to the nearest focusable ancestor of the panel, not to the panel
                  // itself; see SetFocusedElement.
                  SetFocusedElement(MemberControl);
              }
              catch (Exception ex)
              {
                  LogHelper.Print.Error(ex);
              }
          }
          #endregion
          #region ComboBox_Pause_SelectionChanged
          /// <summary>
          /// 下拉框选择事件
          /// </summary>
          /// <param name="sender"></param>
          /// <param name="e"></param>
          private void ComboBox_Pause_SelectionChanged(object sender, SelectionChangedEventArgs e)
          {
              try
              {
                  // SelectedItem writes made during a load or a clear also raise this event.
                  // EditCheck turns them away while IsAllowEdit is false or no selection is held.
                  if (EditCheck() == false)
                  {
                      return;
                  }
  
                  if (MemberControl.ComboBox_Pause.SelectedItem != null)
                  {
                      // Value is cast straight to EPause, so the items in
                      // CommonDataSource.PauseSource must carry values that convert to EPause.
                      var aValue = (EPause)((CommonControlItem)MemberControl.ComboBox_Pause.SelectedItem).Value;
                      if (mSingleModel != null)
                      {
                          // Single mode skips the edit when the stored pause already matches. This
                          // also covers the reselection that UpdateControlData performs when it
                          // fills the combo box.
                          if (mSingleModel.Pause != aValue)
                          {
                              EditCommand.Group_Edit(mDBKey, mSelectedUuid, "Pause", aValue);
                          }
                      }
                      else
                      {
                          // Multi mode has no stored value to compare against, so every selection
                          // change is sent for all selected groups.
                          EditCommand.Group_Edit(mDBKey, mSelectedUuid, "Pause_Multi", aValue);
                      }
                  }
              }
              catch (Exception ex)
              {
                  LogHelper.Print.Error(ex);
              }
          }
          #endregion
          #region Button_NegativeWord_Click
          /// <summary>
          /// 否定词
          /// </summary>
          /// <param name="sender"></param>
          /// <param name="e"></param>
          private void Button_NegativeWord_Click(object sender, RoutedEventArgs e)
          {
              try
              {
                  if (EditCheck() == false)
                  {
                      return;
                  }
  
                  // The dialog receives the key and the selection. ShowDialog blocks until the
                  // dialog closes, and a ReturnResult of false means nothing is changed.
                  var view = new GroupNegativeWord(mDBKey, mSelectedUuid);
                  view.Owner = System.Windows.Application.Current.MainWindow;
                  view.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                  view.ShowDialog();
                  if (view.ReturnResult == false)
                  {
                      return;
                  }
  
                  var mNegative = view.ReturnData;
                  if (this.mSingleModel != null)
                  {
                      // A Replace result sets the whole lists. They are serialized with the same
                      // JsonHelper that UpdateControlData uses to read Negative and ExactNegative,
                      // so a string comparison can detect a save that changes nothing.
                      if (mNegative.EditType == NegativeWordEditType.Replace)
                      {
                          var negative = JsonHelper.SerializeObject(mNegative.ReplaceNegative);
                          var exactNegative = JsonHelper.SerializeObject(mNegative.ReplaceExactNegative);
                          if (this.mSingleModel.Negative != negative || this.mSingleModel.ExactNegative != exactNegative)
                          {
                              EditCommand.Group_Edit(mDBKey, mSelectedUuid, "Negative", mNegative);
                          }
                      }
                      else
                      {
                          // An add/delete edit on one group is sent only if at least one of the
                          // four add or delete lists has entries; an empty change is dropped.
                          if (mNegative.CommonExactNegativeAdd.Count != 0 || mNegative.CommonExactNegativeDelete.Count != 0 ||
                              mNegative.CommonNegativeAdd.Count != 0 || mNegative.CommonNegativeDelete.Count != 0)
                          {
                              EditCommand.Group_Edit(mDBKey, mSelectedUuid, "Negative_Multi", mNegative);
                          }
                      }
                  }
                  else
                  {
                      // With several groups selected, the dialog result is sent as is under
                      // Negative_Multi2, with no change test.
                      EditCommand.Group_Edit(mDBKey, mSelectedUuid, "Negative_Multi2", mNegative);
                  }
              }
              catch (Exception ex)
              {
                  LogHelper.Print.Error(ex);
              }
          }
          #endregion
          #region Button_Ratio_Click
          /// <summary>
          /// 比例
          /// </summary>
          /// <param name="sender"></param>
          /// <param name="e"></param>
          private void Button_Ratio_Click(object sender, RoutedEventArgs e)
          {
              try
              {
                  if (EditCheck() == false)
                  {
                      return;
                  }
  
                  PriceRatioEdit view;
                  // In single mode the dialog opens on the group's current exact, phrase and broad
                  // ratios. In multi mode it opens on zeros, because there is no single current
                  // value.
                  if (mSingleModel != null)
                  {
                      view = new PriceRatioEdit(mSingleModel.ExactRatio, mSingleModel.PhraseRatio, mSingleModel.BroadRatio);
                  }
                  else
                  {
                      view = new PriceRatioEdit(0.0, 0.0, 0.0);
                  }
                  view.Owner = System.Windows.Application.Current.MainWindow;
                  view.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                  view.ShowDialog();
                  if (view.ReturnResult == false)
                  {
                      return;
                  }
  
                  var mReturn = view.ReturnData;
                  if (this.mSingleModel != null)
                  {
                      // MatchPriceStatus is compared as well, so changing only that status still
                      // counts as a change even when all three ratios are equal.
                      if (mSingleModel.MatchPriceStatus != mReturn.MatchPriceStatus ||
                          mSingleModel.ExactRatio != mReturn.ExactRatio ||
                          mSingleModel.BroadRatio != mReturn.BroadRatio ||
                          mSingleModel.PhraseRatio != mReturn.PhraseRatio)
                      {
                          EditCommand.Group_Edit(mDBKey, mSelectedUuid, "Ratio", mReturn);
                      }
                  }
                  else
                  {
                      // Multi mode sends the dialog result without any comparison.
                      EditCommand.Group_Edit(mDBKey, mSelectedUuid, "Ratio_Multi", mReturn);
                  }
              }
              catch (Exception ex)
              {
                  LogHelper.Print.Error(ex);
              }
          }
          #endregion
          #region JwCheckBox_IsPlanRadio_Checked
          /// <summary>
          /// 计划里，PC价格改回-1
          /// </summary>
          /// <param name="sender"></param>
          /// <param name="e"></param>
          private void JwCheckBox_IsPlanRadio_Checked(object sender, RoutedEventArgs e)
          {
              try
              {
                  if (EditCheck() == false)
                  {
                      return;
                  }
                  // The text box is locked and shows the plan label, the same way
                  // UpdateControlData draws a PC ratio of -1.
                  MemberControl.TextBox_PCRadio.IsEnabled = false;
                  MemberControl.TextBox_PCRadio.Text = "计划出价";
                  // -1 is the PC ratio that UpdateControlData shows as the plan label with this
                  // box ticked.
                  var mValue = -1.0;
                  if (mSingleModel != null)
                  {
                      if (mSingleModel.PCPriceRatio != mValue)
                      {
                          EditCommand.Group_Edit(mDBKey, mSelectedUuid, "PCPriceRatio", mValue);
                      }
                  }
                  else
                  {
                      // mMultiModel keeps the last batch value sent. TextBox_PCRadio_LostFocus
                      // compares against it so the same number is not sent twice.
                      mMultiModel.PCPriceRatio = mValue;
                      EditCommand.Group_Edit(mDBKey, mSelectedUuid, "PCPriceRatio_Multi", mValue);
                  }
              }
              catch (Exception ex)
              {
                  LogHelper.Print.Error(ex);
              }
          }
          #endregion
          #region JwCheckBox_IsPlanRadio_Unchecked
          /// <summary>
          /// 计划Price取消
          /// </summary>
          /// <param name="sender"></param>
          /// <param name="e"></param>
          private void JwCheckBox_IsPlanRadio_Unchecked(object sender, RoutedEventArgs e)
          {
              try
              {
                  if (EditCheck() == false)
                  {
                      return;
                  }
                  // No edit is sent here. The box is cleared and focused so the user can type a
                  // ratio, which TextBox_PCRadio_LostFocus then commits. In single mode, if focus
                  // leaves while the box is still empty, that handler ticks the plan box again.
                  MemberControl.TextBox_PCRadio.IsEnabled = true;
                  MemberControl.TextBox_PCRadio.Text = "";
                  MemberControl.TextBox_PCRadio.Focus();
              }
              catch (Exception ex)
              {
                  LogHelper.Print.Error(ex);
              }
          }
          #endregion
          #region JwCheckBox_IsPlanMobileRadio_Checked
          /// <summary>
          /// 计划里
          /// </summary>
          /// <param name="sender"></param>
          /// <param name="e"></param>
          private void JwCheckBox_IsPlanMobileRadio_Checked(object sender, RoutedEventArgs e)
          {
              try
              {
                  if (EditCheck() == false)
                  {
                      return;
                  }
                  // Same flow as the PC plan box, but for PriceRatio, which UpdateControlData
                  // shows for groups whose BidPrefer is PC.
                  MemberControl.TextBox_MobileRadio.IsEnabled = false;
                  MemberControl.TextBox_MobileRadio.Text = "计划出价";
                  var mValue = -1.0;
                  if (mSingleModel != null)
                  {
                      if (mSingleModel.PriceRatio != mValue)
                      {
                          EditCommand.Group_Edit(mDBKey, mSelectedUuid, "PriceRatio", mValue);
                      }
                  }
                  else
                  {
                      // Updating the batch cache lets TextBox_MobileRadio_LostFocus tell whether a
                      // later typed value differs.
                      mMultiModel.PriceRatio = mValue;
                      EditCommand.Group_Edit(mDBKey, mSelectedUuid, "PriceRatio_Multi", mValue);
                  }
              }
              catch (Exception ex)
              {
                  LogHelper.Print.Error(ex);
              }
          }
          #endregion
          #region JwCheckBox_IsPlanMobileRadio_Unchecked
          /// <summary>
          /// 计划里
          /// </summary>
          /// <param name="sender"></param>
          /// <param name="e"></param>
          private void JwCheckBox_IsPlanMobileRadio_Unchecked(object sender, RoutedEventArgs e)
          {
              try
              {
                  if (EditCheck() == false)
                  {
                      return;
                  }
                  // As with the PC box, unchecking only reopens the text box; the number is sent
                  // from TextBox_MobileRadio_LostFocus.
                  MemberControl.TextBox_MobileRadio.IsEnabled = true;
                  MemberControl.TextBox_MobileRadio.Text = "";
                  MemberControl.TextBox_MobileRadio.Focus();
              }
              catch (Exception ex)
              {
                  LogHelper.Print.Error(ex);
              }
          }
          #endregion
          #region JwTextBox_Price_KeyDown
          private void MemberControl_TextBox_KeyDown(object sender, KeyEventArgs e)
          {
              try
              {
                  if (EditCheck() == false)
                  {
                      return;
                  }
  
                  // Keyboard.IsKeyDown reads the live key state rather than e.Key, so this holds
                  // while Enter is physically down.
                  if (Keyboard.IsKeyDown(Key.Enter) == true)
                  {
                      // Moving logical focus to a focusable ancestor makes the price box lose
                      // focus. That runs MemberControl_TextBox_Price_LostFocus, which commits the
                      // value.
                      SetFocusedElement(MemberControl.TextBox_Price);
                  }
              }
              catch (Exception ex)
              {
                  LogHelper.Print.Error(ex);
              }
          }
          #endregion
          #region JwTextBox_Price_LostFocus
          private void MemberControl_TextBox_Price_LostFocus(object sender, RoutedEventArgs e)
          {
              try
              {
                  if (EditCheck() == false)
                  {
                      return;
                  }
  
                  // Empty text means a price of 0.0. Otherwise the number is rounded to two
                  // decimals through an F2 string round trip: "3.456" becomes "3.46" and then
                  // 3.46, which matches the F2 text that UpdateControlData shows.
                  string priceValue = MemberControl.TextBox_Price.Text.Trim();
                  double mPrice = 0.0;
                  if (string.IsNullOrEmpty(priceValue) == true)
                  {
                      mPrice = 0.0;
                  }
                  else
                  {
                      mPrice = MyConvert.ToDouble(MyConvert.ToDouble(priceValue).ToString("F2"));
                  }
                  if (mSingleModel != null)
                  {
                      // Single mode compares with the loaded price, so focus leaving a box that
                      // UpdateControlData only filled sends nothing.
                      if (mSingleModel.Price != mPrice)
                      {
                          EditCommand.Group_Edit(mDBKey, mSelectedUuid, "Price", mPrice);
                      }
                  }
                  else
                  {
                      // In multi mode the cached price is updated before sending, so leaving the
                      // box twice with the same number sends one edit.
                      if (mMultiModel.Price != mPrice)
                      {
                          mMultiModel.Price = mPrice;
                          EditCommand.Group_Edit(mDBKey, mSelectedUuid, "Price_Multi", mPrice);
                      }
                  }
              }
              catch (Exception ex)
              {
                  LogHelper.Print.Error(ex);
              }
          }
          #endregion
          #region JwTextBox_PCRadio_KeyDown
          private void TextBox_PCRadio_KeyDown(object sender, KeyEventArgs e)
          {
              try
              {
                  if (EditCheck() == false)
                  {
                      return;
                  }
  
                  if (Keyboard.IsKeyDown(Key.Enter) == true)
                  {
                      SetFocusedElement(MemberControl.TextBox_PCRadio);
                  }
              }
              catch (Exception ex)
              {
                  LogHelper.Print.Error(ex);
              }
          }
          #endregion
          #region JwTextBox_PCRadio_LostFocus
          private void TextBox_PCRadio_LostFocus(object sender, RoutedEventArgs e)
          {
              try
              {
                  if (EditCheck() == false)
                  {
                      return;
                  }
  
                  // If the pointer is over the PC plan box when focus leaves, the click on that
                  // box is about to run its Checked or Unchecked handler. The typed text is
                  // therefore not committed here.
                  var element = GetElementHelper.GetElementUnderMouse<CheckBox>();
                  if (element != null && element.Name == "CheckBox_IsPlanRadio")
                  {
                      return;
                  }
  
                  string priceValue = MemberControl.TextBox_PCRadio.Text.Trim();
                  // Empty text becomes -1. Otherwise the text is rounded to a whole number through
                  // F0: "120.6" gives "121" and then 121.
                  var pcPriceRatio = -1.0;
                  if (string.IsNullOrEmpty(priceValue) == true)
                  {
                      pcPriceRatio = -1.0;
                  }
                  else
                  {
                      pcPriceRatio = MyConvert.ToDouble(MyConvert.ToDouble(priceValue).ToString("F0"));
                  }
                  // A -1, whether typed or produced by empty text, is not sent directly. Ticking
                  // the plan box raises JwCheckBox_IsPlanRadio_Checked, which sends it. WPF raises
                  // Checked only when IsChecked actually changes, so a box that is already ticked
                  // sends nothing.
                  if (pcPriceRatio == -1)
                  {
                      // In multi mode an empty box is left alone, because SetControlMulti leaves
                      // it blank; only a typed -1 ticks the plan box there. In single mode both
                      // cases tick it.
                      if ((mSingleModel == null && priceValue != "") || (mSingleModel != null))
                      {
                          MemberControl.CheckBox_IsPlanRadio.IsChecked = true;
                      }
                  }
                  else
                  {
                      if (mSingleModel != null)
                      {
                          // A real ratio follows the same single/multi change tests as the price
                          // box: compare with the loaded group, or with the batch cache.
                          if (mSingleModel.PCPriceRatio != pcPriceRatio)
                          {
                              EditCommand.Group_Edit(mDBKey, mSelectedUuid, "PCPriceRatio", pcPriceRatio);
                          }
                      }
                      else
                      {
                          if (mMultiModel.PCPriceRatio != pcPriceRatio)
                          {
                              mMultiModel.PCPriceRatio = pcPriceRatio;
                              EditCommand.Group_Edit(mDBKey, mSelectedUuid, "PCPriceRatio_Multi", pcPriceRatio);
                          }
                      }
                  }
              }
              catch (Exception ex)
              {
                  LogHelper.Print.Error(ex);
              }
          }
          #endregion
          #region JwTextBox_MobileRadio_KeyDown
          private void TextBox_MobileRadio_KeyDown(object sender, KeyEventArgs e)
          {
              try
              {
                  if (EditCheck() == false)
                  {
                      return;
                  }
                  if (Keyboard.IsKeyDown(Key.Enter) == true)
                  {
                      SetFocusedElement(MemberControl.TextBox_MobileRadio);
                  }
              }
              catch (Exception ex)
              {
                  LogHelper.Print.Error(ex);
              }
          }
          #endregion
          #region TextBox_MobileRadio_LostFocus
          private void TextBox_MobileRadio_LostFocus(object sender, RoutedEventArgs e)
          {
              try
              {
                  if (EditCheck() == false)
                  {
                      return;
                  }
                  // Same pointer test as the PC box, here against the mobile plan box.
                  var element = GetElementHelper.GetElementUnderMouse<CheckBox>();
                  if (element != null && element.Name == "CheckBox_IsPlanMobileRadio")
                  {
                      return;
                  }
  
                  string priceValue = MemberControl.TextBox_MobileRadio.Text.Trim();
                  // For the mobile ratio, empty text means 0.0 rather than -1, and
                  // UpdateControlData draws both 0 and -1 as the plan label. Text is rounded
                  // through F0, so "85.4" gives 85.
                  var mPriceRatio = 0.0;
                  if (string.IsNullOrEmpty(priceValue) == true)
                  {
                      mPriceRatio = 0.0;
                  }
                  else
                  {
                      mPriceRatio = MyConvert.ToDouble(MyConvert.ToDouble(priceValue).ToString("F0"));
                  }
                  // A result of 0 ticks the mobile plan box under the same single/multi rule as
                  // the PC box. That box's Checked handler then writes -1, not 0.
                  if (mPriceRatio == 0.0)
                  {
                      if ((mSingleModel == null && priceValue != "") || (mSingleModel != null))
                      {
                          MemberControl.CheckBox_IsPlanMobileRadio.IsChecked = true;
                      }
                  }
                  else
                  {
                      if (mSingleModel != null)
                      {
                          if (mSingleModel.PriceRatio != mPriceRatio)
                          {
                              // Only a nonzero ratio that differs from the loaded one reaches the
                              // database from this handler.
                              EditCommand.Group_Edit(mDBKey, mSelectedUuid, "PriceRatio", mPriceRatio);
                          }
                      }
                      else
                      {
                          if (mMultiModel.PriceRatio != mPriceRatio)
                          {
                              mMultiModel.PriceRatio = mPriceRatio;
                              EditCommand.Group_Edit(mDBKey, mSelectedUuid, "PriceRatio_Multi", mPriceRatio);
                          }
                      }
                  }
              }
              catch (Exception ex)
              {
                  LogHelper.Print.Error(ex);
              }
          }
          #endregion
          #region JwTextBox_Name_KeyDown
          /// <summary>
          /// GetFocus
          /// </summary>
          /// <param name="sender"></param>
          /// <param name="e"></param>
          private void JwTextBox_Name_KeyDown(object sender, KeyEventArgs e)
          {
              try
              {
                  if (EditCheck() == false)
                  {
                      return;
                  }
                  if (Keyboard.IsKeyDown(Key.Enter) == true)
                  {
                      // Enter ends name editing the same way as on the price box: a focus move
                      // that fires JwTextBox_Name_LostFocus.
                      SetFocusedElement(MemberControl.TextBox_Name);
                  }
              }
              catch (Exception ex)
              {
                  LogHelper.Print.Error(ex);
              }
          }
          #endregion
          #region JwTextBox_Name_LostFocus
          private void JwTextBox_Name_LostFocus(object sender, RoutedEventArgs e)
          {
              try
              {
                  if (EditCheck() == false)
                  {
                      return;
                  }
  
                  // The name is trimmed before comparing, so trailing spaces alone never count as
                  // a change. An empty name is still sent when it differs.
                  string nameValue = MemberControl.TextBox_Name.Text.Trim();
                  if (mSingleModel != null)
                  {
                      if (mSingleModel.Name != nameValue)
                      {
                          EditCommand.Group_Edit(mDBKey, mSelectedUuid, "Name", nameValue);
                      }
                  }
                  else
                  {
                      if (mMultiModel.Name != nameValue)
                      {
                          // mMultiModel.Name keeps the last batch name sent, so leaving an
                          // unchanged box does not resend it.
                          mMultiModel.Name = nameValue;
                          EditCommand.Group_Edit(mDBKey, mSelectedUuid, "Name_Multi", nameValue);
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
  
          #region Other
          /// <summary>
          /// 加载数据
          /// </summary>
          /// <param name="aKey"></param>
          public void ToLoadData(DBKey aKey)
          {
              try
              {
                  // Edits are blocked from here until Load reaches its end, so handlers raised
                  // while controls are being refilled do nothing.
                  IsAllowEdit = false;
                  mDBKey = aKey;
                  // A null key queues a task with no parameter, which ExecRefreshUIData treats as
                  // clear and disable. Otherwise the key travels as TaskParam[0].
                  if (aKey == null)
                  {
                      var task = new LIFOTaskState(null);
                      lifo_RefreshUIData.AddTask(task);
                  }
                  else
                  {
                      var task = new LIFOTaskState(new object[] { mDBKey });
                      lifo_RefreshUIData.AddTask(task);
                  }
              }
              catch (Exception ex)
              {
                  LogHelper.Print.Error(ex);
              }
          }
          /// <summary>
          /// 刷新ui数据
          /// </summary>
          /// <param name="task"></param>
          private void ExecRefreshUIData(LIFOTaskState task)
          {
              try
              {
                  // A task with parameters hands its own key to Load. The single-record query
                  // therefore uses the key captured when the task was queued.
                  if (task != null && task.TaskParam != null)
                  {
                      // TaskCancel is checked both before and after reading the key, so a task
                      // cancelled in between exits without touching the controls.
                      if (task.TaskCancel == true)
                      {
                          return;
                      }
                      var aDBKey = task.TaskParam[0] as DBKey;
                      if (task.TaskCancel == true)
                      {
                          return;
                      }
                      // lockObj makes Load and the clear path below run one at a time; both
                      // rewrite the shared selection and model fields.
                      lock (lockObj)
                      {
                          Load(aDBKey);
                      }
                      return;
                  }
  
                  if (task.TaskCancel == true)
                  {
                      return;
                  }
                  lock (lockObj)
                  {
                      // Clearing also nulls mDBKey and empties mSelectedUuid, so EditCheck fails
                      // until the next load.
                      ToClear();
                      EnableControl(false);
                  }
              }
              catch (Exception ex)
              {
                  LogHelper.Print.Error(ex);
              }
          }
          private void Load(DBKey aKey)
          {
              try
              {
                  // Reset before asking the owner, so when no GetSelectedUuid delegate is set the
                  // selection counts as empty.
                  mSelectedUuid = new List<long>();
                  if (GetSelectedUuid != null)
                  {
                      mSelectedUuid = this.GetSelectedUuid();
                  }
                  // An empty or null selection clears the panel and disables it.
                  if (mSelectedUuid == null || mSelectedUuid.Count == 0)
                  {
                      ToClear();
                      EnableControl(false);
                      return;
                  }
                  if (mSelectedUuid.Count > 1)
                  {
                      EnableControl(true);
                      //多选
                      string currUuid = GetCurrUuid(mSelectedUuid);
                      // The signature from GetCurrUuid decides whether the multi view is rebuilt.
                      // When it matches the stored one, mMultiModel and the blank controls are
                      // kept, so batch values cached during earlier edits survive a refresh of the
                      // same selection.
                      if (currUuid != this.mSingleUuid)
                      {
                          this.mSingleUuid = currUuid;
                          // A fresh MGroup starts the batch cache, and the handlers update its
                          // fields as they send multi edits.
                          this.mMultiModel = new MGroup();
                          SetControlMulti();
                      }
                      SetControlError(null);
                      // A null mSingleModel is what every handler uses to choose the _Multi edit
                      // path.
                      this.mSingleModel = null;
                      IsAllowEdit = true;
                  }
                  else if (mSelectedUuid.Count == 1)
                  {
                      EnableControl(true);
                      //单选
                      var model = BGroup.GetListUnion(aKey, mSelectedUuid);
                      // Anything other than exactly one returned record leaves the panel enabled.
                      // IsAllowEdit is still false from ToLoadData, so no edit goes through.
                      if (model == null || model.Count != 1)
                      {
                          return;
                      }
                      this.mSingleModel = model[0];
                      if (this.mSingleModel != null)
                      {
                          SetControlError(this.mSingleModel);
                          UpdateControlData(this.mSingleModel);
                      }
                      // Clearing the signature means the next multi selection always differs from
                      // it and rebuilds the batch view.
                      this.mSingleUuid = "";
                      this.mMultiModel = null;
                      // Raised last, after UpdateControlData has pushed the values into the
                      // controls.
                      IsAllowEdit = true;
                  }
              }
              catch (Exception ex)
              {
                  LogHelper.Print.Error(ex);
              }
          }
          /// <summary>
          /// 获取指定Uuid对应的字符串
          /// </summary>
          /// <param name="aSelectedUuid">选中的Uuid</param>
          /// <returns></returns>
          private string GetCurrUuid(List<long> aSelectedUuid)
          {
              // Builds a short signature from the count and a few ids rather than joining them
              // all. [5, 9, 12, 20, 31] has count 5 and half 2, giving "5-5-12-31"; [7, 8] gives
              // "2-7-8". Selections that differ only at other positions give the same string.
              string returnValue = "";
              try
              {
                  var count = aSelectedUuid.Count;
                  switch (count)
                  {
                      case 1:
                          returnValue = count + "-" + aSelectedUuid[0].ToString();
                          break;
                      case 2:
                          returnValue = count + "-" + aSelectedUuid[0].ToString() + "-" + aSelectedUuid[1].ToString();
                          break;
                      default:
                          // For three or more ids, integer division picks the middle index: count
                          // 4 gives half 2, which is the third id.
                          int half = count / 2;
                          returnValue = count + "-" + aSelectedUuid[0].ToString() + "-" + aSelectedUuid[half].ToString() + "-" +
                                        aSelectedUuid[count - 1].ToString();
                          break;
                  }
              }
              catch (Exception ex)
              {
                  // If anything throws, the empty string set above is returned.
                  LogHelper.Print.Error(ex);
              }
              return returnValue;
          }
          /// <summary>
          /// 编辑检查
          /// </summary>
          /// <returns></returns>
          public bool EditCheck()
          {
              try
              {
                  // Every handler calls this first. All five conditions must hold: loading
                  // finished (IsAllowEdit), wiring finished (IsFinish), a non-null, non-empty
                  // selection, and a database key.
                  if (IsAllowEdit == true &&
                      IsFinish == true &&
                      mSelectedUuid != null &&
                      mSelectedUuid.Count > 0 &&
                      mDBKey != null)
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
          /// 清空
          /// </summary>
          public void ToClear()
          {
              // Nulling the key makes EditCheck fail until Load runs again.
              this.mDBKey = null;
              // The current list is emptied in place rather than replaced.
              this.mSelectedUuid.Clear();
              this.mSingleModel = null;
              this.mSingleUuid = "";
              this.mMultiModel = null;
              SetControlError(null);
              ClearControlData();
          }
          /// <summary>
          /// 控件启用禁用
          /// </summary>
          /// <param name="value">启用禁用</param>
          public void EnableControl(bool value)
          {
              try
              {
                  // Toggles the whole panel. The per-control IsEnabled values set by
                  // SetControlMulti and UpdateControlData are left as they are.
                  InvokeHelper.Invoke(MemberControl, new Action(() => MemberControl.IsEnabled = value), DispatcherPriority.Normal);
              }
              catch (Exception ex)
              {
                  LogHelper.Print.Error(ex);
              }
          }
          /// <summary>
          /// 设置错误
          /// </summary>
          /// <param name="aViewInfo"></param>
          private void SetControlError(MGroup aViewInfo)
          {
              try
              {
                  // A null model clears the error list; multi mode and ToClear rely on this to
                  // reset it.
                  if (aViewInfo == null)
                  {
                      InvokeHelper.Invoke(MemberControl, new Action(() => MemberControl.Record_Error.ErrorSource = new List<string>()), DispatcherPriority.Normal);
                      return;
                  }
                  else
                  {
                      List<string> errors = new List<string>();
                      //内置规则
                      if (aViewInfo.ConflictsStatus != EXCEPTION_MESSAGE.SUCCESS)
                      {
                          // The conflict and duplicate-name statuses each add one message when
                          // they are not SUCCESS. The message is looked up by numeric code in
                          // ErrorManager.
                          errors.Add(ErrorManager.GetValidationResult((long)aViewInfo.ConflictsStatus).Message);
                      }
                      //重名
                      if (aViewInfo.RepeatStatus != EXCEPTION_MESSAGE.SUCCESS)
                      {
                          errors.Add(ErrorManager.GetValidationResult((long)aViewInfo.RepeatStatus).Message);
                      }
                      //自检
                      var localStatusList = JsonHelper.Deserialize<List<LocalStatusModel>>(aViewInfo.LocalStatus);
                      // LocalStatus holds a JSON list of self-check results. Each entry adds the
                      // message for its ErrorCode, and an empty or unreadable list adds none.
                      if (localStatusList != null && localStatusList.Count > 0)
                      {
                          foreach (var localStatus in localStatusList)
                          {
                              errors.Add(ErrorManager.GetValidationResult(localStatus.ErrorCode).Message);
                          }
                      }
                      // The finished list replaces ErrorSource in a single assignment.
                      InvokeHelper.Invoke(MemberControl, new Action(() => MemberControl.Record_Error.ErrorSource = errors), DispatcherPriority.Normal);
                  }
              }
              catch (Exception ex)
              {
                  LogHelper.Print.Error(ex);
              }
          }
          /// <summary>
          /// 清空控件当前数据
          /// </summary>
          public void ClearControlData()
          {
              try
              {
                  // Restores the same blank state that InitEvent sets, including the default
                  // button captions and no pause selection.
                  InvokeHelper.Invoke(MemberControl, new Action(() =>
                  {
                      MemberControl.TextBox_Name.Text = "";
                      MemberControl.TextBox_Price.Text = "";
                      MemberControl.TextBox_PCRadio.Text = "";
                      MemberControl.TextBox_MobileRadio.Text = "";
                      MemberControl.Button_NegativeWord.Content = "设置否定词";
                      MemberControl.Button_Ratio.Content = "设置比例";
                      MemberControl.Label_Status.Content = "";
                      MemberControl.ComboBox_Pause.SelectedItem = null;
                      MemberControl.CheckBox_IsPlanMobileRadio.IsChecked = false;
                      MemberControl.CheckBox_IsPlanRadio.IsChecked = false;
                  }), DispatcherPriority.Normal);
              }
              catch (Exception ex)
              {
                  LogHelper.Print.Error(ex);
              }
          }
          /// <summary>
          /// 设置多选控件
          /// </summary>
          public void SetControlMulti()
          {
              try
              {
                  InvokeHelper.Invoke(MemberControl, new Action(() =>
                  {
                      MemberControl.TextBox_Name.Text = "";
                      MemberControl.TextBox_Price.Text = "";
                      MemberControl.TextBox_PCRadio.Text = "";
                      MemberControl.TextBox_MobileRadio.Text = "";
                      MemberControl.Button_NegativeWord.Content = "设置否定词";
                      MemberControl.Button_Ratio.Content = "设置比例";
                      // The status label shows the batch mode caption in place of an online
                      // status.
                      MemberControl.Label_Status.Content = "批量模式";
                      MemberControl.ComboBox_Pause.SelectedItem = null;
                      MemberControl.CheckBox_IsPlanRadio.IsChecked = false;
                      MemberControl.CheckBox_IsPlanMobileRadio.IsChecked = false;
                  }), DispatcherPriority.Normal);
  
                  // Only the BidPrefer column is fetched, which is enough to decide which ratio
                  // inputs apply across the selection.
                  var groupModel = BGroup.GetListUnion(mDBKey, mSelectedUuid, new SqlColumn()
                  {
                      ColumnName = "BidPrefer",
                      TableName = JW_Group.TableName
                  });
                  // If the query returns nothing, the enabled flags on the ratio inputs stay as
                  // they were.
                  if (groupModel != null && groupModel.Count > 0)
                  {
                      // Three selected groups with one PC-preferred give countPC 1, the mixed
                      // case, which enables both ratio inputs. With no PC groups only the PC ratio
                      // is editable; with all PC only the mobile ratio is. This matches what
                      // UpdateControlData does for a single group.
                      var countPC = groupModel.FindAll(t => t.BidPrefer == EBidPrefer.PC).Count;
                      if (countPC == 0)
                      {
                          InvokeHelper.Invoke(MemberControl, new Action(() =>
                          {
                              MemberControl.TextBox_MobileRadio.IsEnabled = false;
                              MemberControl.TextBox_PCRadio.IsEnabled = true;
                              MemberControl.CheckBox_IsPlanMobileRadio.IsEnabled = false;
                              MemberControl.CheckBox_IsPlanRadio.IsEnabled = true;
                          }), DispatcherPriority.Normal);
                      }
                      else if (countPC == groupModel.Count)
                      {
                          InvokeHelper.Invoke(MemberControl, new Action(() =>
                          {
                              MemberControl.TextBox_MobileRadio.IsEnabled = true;
                              MemberControl.TextBox_PCRadio.IsEnabled = false;
                              MemberControl.CheckBox_IsPlanMobileRadio.IsEnabled = true;
                              MemberControl.CheckBox_IsPlanRadio.IsEnabled = false;
                          }), DispatcherPriority.Normal);
                      }
                      else
                      {
                          InvokeHelper.Invoke(MemberControl, new Action(() =>
                          {
                              MemberControl.TextBox_MobileRadio.IsEnabled = true;
                              MemberControl.TextBox_PCRadio.IsEnabled = true;
                              MemberControl.CheckBox_IsPlanMobileRadio.IsEnabled = true;
                              MemberControl.CheckBox_IsPlanRadio.IsEnabled = true;
                          }), DispatcherPriority.Normal);
                      }
                  }
              }
              catch (Exception ex)
              {
                  LogHelper.Print.Error(ex);
              }
          }
          /// <summary>
          /// 根据选中的数据刷新界面
          /// </summary>
          /// <param name="model"></param>
          private void UpdateControlData(MGroup model)
          {
              try
              {
                  InvokeHelper.Invoke(MemberControl, new Action(() =>
                  {
                      // Every field is written inside this one invoked action.
                      MemberControl.TextBox_Name.Text = model.Name;
                      MemberControl.TextBox_Price.Text = model.Price.ToString("F2");
                      // Negative and ExactNegative are stored as JSON string lists. The caption
                      // shows their counts, so 3 negative words and 1 exact word give a caption
                      // ending in 3/1.
                      var negative = JsonHelper.Deserialize<List<string>>(model.Negative);
                      var exactNegative = JsonHelper.Deserialize<List<string>>(model.ExactNegative);
                      if ((negative == null || negative.Count == 0) && (exactNegative == null || exactNegative.Count == 0))
                      {
                          MemberControl.Button_NegativeWord.Content = "设置否定词";
                      }
                      else
                      {
                          int negativeCount = negative == null ? 0 : negative.Count;
                          int exactNegativeCount = exactNegative == null ? 0 : exactNegative.Count;
                          string msg = string.Format("设置否定词:{0}/{1}", negativeCount, exactNegativeCount);
                          MemberControl.Button_NegativeWord.Content = msg;
                      }
                      // When all three ratios are 0 the default caption shows. Otherwise the
                      // caption lists exact, phrase and broad in that order, for example
                      // 1.2-1-0.8.
                      if (model.BroadRatio == 0 && model.ExactRatio == 0 && model.PhraseRatio == 0)
                      {
                          MemberControl.Button_Ratio.Content = "设置比例";
                      }
                      else
                      {
                          var msg = string.Format("{0}-{1}-{2}", model.ExactRatio, model.PhraseRatio, model.BroadRatio);
                          MemberControl.Button_Ratio.Content = msg;
                      }
                      MemberControl.Label_Status.Content = model.OnlineStatus.GetAttachBinderData();
                      // The pause item is matched by comparing int values of the boxed Value and
                      // the model's Pause. When nothing matches, the current selection is left
                      // unchanged.
                      foreach (CommonControlItem item in MemberControl.ComboBox_Pause.ItemsSource)
                      {
                          if ((int)item.Value == (int)model.Pause)
                          {
                              MemberControl.ComboBox_Pause.SelectedItem = item;
                              break;
                          }
                      }
                      // Added groups first get all four ratio inputs enabled. The BidPrefer branch
                      // below then resets the flags for the side that does not apply.
                      if (model.Tag == ETagType.Add)
                      {
                          MemberControl.TextBox_MobileRadio.IsEnabled = true;
                          MemberControl.TextBox_PCRadio.IsEnabled = true;
                          MemberControl.CheckBox_IsPlanMobileRadio.IsEnabled = true;
                          MemberControl.CheckBox_IsPlanRadio.IsEnabled = true;
                      }
                      if (model.BidPrefer == EBidPrefer.PC)
                      {
                          // When PC is preferred, the mobile ratio applies. -1 shows the plan
                          // label. 0 is shown the same way, with the mobile plan box ticked.
                          if (model.PriceRatio != -1)
                          {
                              if (model.PriceRatio == 0)
                              {
                                  MemberControl.TextBox_MobileRadio.Text = "计划出价";
                                  MemberControl.CheckBox_IsPlanMobileRadio.IsChecked = true;
                                  MemberControl.TextBox_MobileRadio.IsEnabled = false;
                              }
                              else
                              {
                                  // The mobile ratio is shown with two decimals, while the PC
                                  // ratio below is shown with none.
                                  MemberControl.TextBox_MobileRadio.Text = model.PriceRatio.ToString("F2");
                                  MemberControl.CheckBox_IsPlanMobileRadio.IsChecked = false;
                                  MemberControl.TextBox_MobileRadio.IsEnabled = true;
                              }
                          }
                          else
                          {
                              MemberControl.TextBox_MobileRadio.Text = "计划出价";
                              MemberControl.CheckBox_IsPlanMobileRadio.IsChecked = true;
                              MemberControl.TextBox_MobileRadio.IsEnabled = false;
                          }
                          // For PC-preferred groups the PC ratio always shows the plan label and
                          // is locked, and only the mobile side can be edited.
                          MemberControl.CheckBox_IsPlanMobileRadio.IsEnabled = true;
                          MemberControl.TextBox_PCRadio.Text = "计划出价";
                          MemberControl.TextBox_PCRadio.IsEnabled = false;
                          MemberControl.CheckBox_IsPlanRadio.IsEnabled = false;
                      }
                      else
                      {
                          // Any other BidPrefer uses the PC ratio, shown as a whole number, with
                          // -1 drawn as the plan label; the mobile side is locked.
                          if (model.PCPriceRatio != -1)
                          {
                              MemberControl.TextBox_PCRadio.Text = model.PCPriceRatio.ToString("F0");
                              MemberControl.CheckBox_IsPlanRadio.IsChecked = false;
                              MemberControl.TextBox_PCRadio.IsEnabled = true;
                          }
                          else
                          {
                              MemberControl.TextBox_PCRadio.Text = "计划出价";
                              MemberControl.CheckBox_IsPlanRadio.IsChecked = true;
                              MemberControl.TextBox_PCRadio.IsEnabled = false;
                          }
                          MemberControl.CheckBox_IsPlanRadio.IsEnabled = true;
                          MemberControl.TextBox_MobileRadio.Text = "计划出价";
                          MemberControl.TextBox_MobileRadio.IsEnabled = false;
                          MemberControl.CheckBox_IsPlanMobileRadio.IsEnabled = false;
                      }
                  }), DispatcherPriority.Normal);
              }
              catch (Exception ex)
              {
                  LogHelper.Print.Error(ex);
              }
          }
          #endregion
  
          #region 自动触发
          /// <summary>
          /// 自动触发
          /// </summary>
          /// <param name="element"></param>
          private void SetFocusedElement(FrameworkElement element)
          {
              try
              {
                  // Returns early when no control is attached.
                  if (this.MemberControl == null)
                  {
                      return;
                  }
                  InvokeHelper.Invoke(MemberControl, new Action(() =>
                  {
                      // The walk starts at the element's parent, so the element itself never
                      // receives focus. It climbs until it reaches a FrameworkElement whose
                      // Focusable is true.
                      var loopElement = (FrameworkElement)element.Parent;
                      while (loopElement != null && loopElement != null && loopElement.Focusable == false)
                      {
                          loopElement = (FrameworkElement)loopElement.Parent;
                      }
                      // Making that ancestor the logical focus of the element's scope takes focus
                      // away from a text box, which raises its LostFocus commit. When no focusable
                      // ancestor exists, null is passed and the scope's logical focus is cleared.
                      FocusManager.SetFocusedElement(FocusManager.GetFocusScope(element), loopElement);
                  }), DispatcherPriority.Normal);
              }
              catch (Exception ex)
              {
                  LogHelper.Print.Error(ex);
              }
          }
          #endregion
      }
  }
