/*
 * Shows a popup for editing the negative words and exact negative words shared by a set of
 * selected items, given as UUIDs, and hands the result back as a NegativeWordModel. On
 * construction a BackgroundWorker asks BGroup for the words common to all selected UUIDs and fills
 * the two AvalonEdit editors with them, keeping the inputs disabled until it completes. Each
 * editor's TextChanged rebuilds a dictionary from distinct non-blank line text to the 1-based line
 * where it first appears. These dictionaries drive the selected counts, ToValidation and the
 * confirm handler. On confirm the words become UUIDs and are sent either as full replacement lists
 * or as add and delete sets diffed against the common lists; then ReturnResult is set and the
 * window closes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.ComponentModel;
using Editor.BLL;
using Editor.BLL.Factory;

using Editor.Domain;
using Editor.Domain.Error;
using Editor.Domain.Common;
using System.Text.RegularExpressions;
using System.Collections.Concurrent;
using Editor.BLL.EditorDB;
using System.Windows.Threading;
using ICSharpCode.AvalonEdit.Document;
namespace Editor.Application.Operate.Advanced
{
    /// <summary>
    /// GroupNegativeWord.xaml 的交互逻辑
    /// </summary>
    public partial class GroupNegativeWord : Pro.ExControls.Windows.PopupWindow
    {
        /// <summary>
        /// Built only by a successful confirm; it stays null after cancel, failed validation or an
        /// exception, so callers should check ReturnResult first.
        /// </summary>
        public NegativeWordModel ReturnData = null;
        public Boolean ReturnResult = false;

        /// <summary>
        /// Baseline UUIDs of the negative words common to all selected items. The background load
        /// replaces this list through a ref argument, and the confirm handler diffs the edited
        /// words against it.
        /// </summary>
        List<long> CommonNegativeDeleteIndex = new List<long>();
        /// <summary>
        /// Same baseline role for exact negative words, filled by the same ref call.
        /// </summary>
        List<long> CommonExactNegativeDeleteIndex = new List<long>();

        int ShowMaxRow = 400;
        /// <summary>
        /// InitializeComponent must run before InitializeData, which wires handlers on named
        /// controls. EditorDbKey must be set first as well, because the count queries and the
        /// worker read it.
        /// </summary>
        public GroupNegativeWord(Domain.Common.DBKey aKey, List<long> aSelectedUuid) :base()
        {
            InitializeComponent();
            EditorDbKey = aKey;
            InitializeData(aSelectedUuid);
        }
        private void InitializeData(List<long> aSelectedUuid)
        {
            // 20171012 放到线程，否则偶尔出现问题
            InvokeHelper.Invoke(this, () =>
            {
                // Kept in a field because DoWork reads it on the worker thread.
                aUUIDList = aSelectedUuid;
                btnCancle.Click += new RoutedEventHandler(btnCancle_Click);
                btnSure.Click += new RoutedEventHandler(btnSure_Click);
                this.TextEditor_Negative.TextChanged += TextEditor_Negative_TextChanged;
                this.TextEditor_ExactNegative.TextChanged += TextEditor_ExactNegative_TextChanged;
                // Both handlers return early until IsLoaded is true, so they are run once here.
                // Otherwise text set before loading would leave the dictionaries and counts empty.
                // The sender and args are ignored by the handlers.
                this.Loaded += (s, args) =>
                {
                    TextEditor_Negative_TextChanged(this, EventArgs.Empty);
                    TextEditor_ExactNegative_TextChanged(this, EventArgs.Empty);
                };

                // The record controls show database-wide totals. ToValidation re-reads the same
                // totals as the upper limit for each edited list.
                Record_Negative.RecordCountTextStr = NegativeWordFactory.GetNegativeCount(EditorDbKey).ToString();

                Record_ExactNegative.RecordCountTextStr = NegativeWordFactory.GetExcatNegativeCount(EditorDbKey).ToString();
                // Handlers are wired before RunWorkerAsync so that the completion handler, which
                // re-enables the UI, cannot be missed.
                this.bkgdMergeSameNegativeWord.ProgressChanged += new ProgressChangedEventHandler(bkgdMergeSameNegativeWord_ProgressChanged);
                this.bkgdMergeSameNegativeWord.DoWork += new DoWorkEventHandler(bkgdMergeSameNegativeWord_DoWork);
                this.bkgdMergeSameNegativeWord.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bkgdMergeSameNegativeWord_RunWorkerCompleted);
                this.bkgdMergeSameNegativeWord.WorkerSupportsCancellation = true;
                this.bkgdMergeSameNegativeWord.WorkerReportsProgress = true;             
                this.bkgdMergeSameNegativeWord.RunWorkerAsync();

                // With a single selected item the replace option is hidden.
                if(aSelectedUuid.Count == 1)
                {
                    CheckBox_Replace.Visibility = Visibility.Collapsed;
                }
            });
        }
        private void btnCancle_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void btnSure_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Both error boxes are cleared first because Display_ExistTip appends rather than
                // replaces. Without this, messages from earlier confirm attempts would pile up.
                TextBox_NegativeError.Text = "";
                TextBox_ExactNegativeError.Text = "";
                if (!ToValidation())
                {
                    return;
                }

                ReturnData = new NegativeWordModel();
                // Replace mode sends the complete current lists instead of differences. Each
                // distinct non-empty word text is resolved with GetNegativeUUID, in the
                // dictionary's enumeration order rather than line order.
                if (CheckBox_Replace.IsChecked == true)
                {
                    ReturnData.EditType = NegativeWordEditType.Replace;
                    ReturnData.ReplaceNegative = new List<long>();
                    ReturnData.ReplaceExactNegative = new List<long>();
                    foreach (string key in NegativeBeginOffsetDic.Keys)
                    {
                        if (!string.IsNullOrEmpty(key))
                        {
                            long uuid = NegativeWordFactory.GetNegativeUUID(EditorDbKey, key);
                            ReturnData.ReplaceNegative.Add(uuid);
                        }

                    }
                    foreach (string key in ExactNegativeBeginOffsetDic.Keys)
                    {
                        if (!string.IsNullOrEmpty(key))
                        {
                            long uuid = NegativeWordFactory.GetNegativeUUID(EditorDbKey, key);
                            ReturnData.ReplaceExactNegative.Add(uuid);
                        }
                    }
                }
                else
                {
                    // Common mode sends only changes against the shared baseline. Example:
                    // baseline {1,2,3} and edited words resolving to {2,3,4} give delete {1} and
                    // add {4}; 2 and 3 appear in neither list.
                    ReturnData.EditType = NegativeWordEditType.Common;
                    #region 否定词UUID
                    // Resolves each distinct edited negative word to its UUID before diffing.
                    List<long> NegativeUUIDList = new List<long>();
                    foreach (string key in NegativeBeginOffsetDic.Keys)
                    {
                        if (!string.IsNullOrEmpty(key))
                        {
                            long uuid = NegativeWordFactory.GetNegativeUUID(EditorDbKey, key);
                            NegativeUUIDList.Add(uuid);
                        }

                    }
                    // Guards against the ref call in DoWork having left the list null. An empty
                    // baseline turns every edited word into an add and produces no deletes.
                    if (CommonNegativeDeleteIndex == null)
                    {
                        CommonNegativeDeleteIndex = new List<long>();
                    }
                    if (ReturnData.CommonNegativeDelete == null)
                    {
                        ReturnData.CommonNegativeDelete = new List<long>();
                    }
                    // Delete set: baseline UUIDs no longer present in the editor.
                    foreach (long uuid in CommonNegativeDeleteIndex)
                    {
                        if (!NegativeUUIDList.Contains(uuid))
                        {
                            ReturnData.CommonNegativeDelete.Add(uuid);
                        }
                    }
                    if (ReturnData.CommonNegativeAdd == null)
                    {
                        ReturnData.CommonNegativeAdd = new List<long>();
                    }
                    // Add set: edited UUIDs not already in the baseline.
                    foreach (long uuid in NegativeUUIDList)
                    {
                        if (!CommonNegativeDeleteIndex.Contains(uuid))
                        {
                            ReturnData.CommonNegativeAdd.Add(uuid);
                        }
                    }
                    #endregion
                    #region 精准否定词UUID
                    // Mirrors the negative-word block, using the exact dictionary and the exact
                    // baseline. Keys are also resolved through GetNegativeUUID.
                    List<long> NegativeExactUUIDList = new List<long>();
                    foreach (string key in ExactNegativeBeginOffsetDic.Keys)
                    {
                        if (!string.IsNullOrEmpty(key))
                        {
                            long uuid = NegativeWordFactory.GetNegativeUUID(EditorDbKey, key);
                            NegativeExactUUIDList.Add(uuid);
                        }
                    }
                    if (CommonExactNegativeDeleteIndex == null)
                    {
                        CommonExactNegativeDeleteIndex = new List<long>();
                    }
                    if (ReturnData.CommonExactNegativeDelete == null)
                    {
                        ReturnData.CommonExactNegativeDelete = new List<long>();
                    }
                    foreach (long uuid in CommonExactNegativeDeleteIndex)
                    {
                        if (!NegativeExactUUIDList.Contains(uuid))
                        {
                            ReturnData.CommonExactNegativeDelete.Add(uuid);
                        }
                    }
                    if (ReturnData.CommonExactNegativeAdd == null)
                    {
                        ReturnData.CommonExactNegativeAdd = new List<long>();
                    }
                    foreach (long uuid in NegativeExactUUIDList)
                    {
                        if (!CommonExactNegativeDeleteIndex.Contains(uuid))
                        {
                            ReturnData.CommonExactNegativeAdd.Add(uuid);
                        }
                    }
                    #endregion
                }
                // Set only after ReturnData is complete. Any exception above is logged and leaves
                // the window open with ReturnResult false.
                this.ReturnResult = true;
                this.Close();
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        /// <summary>
        /// Rebuilds ExactNegativeBeginOffsetDic from scratch on every change, so the dictionary
        /// always reflects the whole editor rather than the edited line only.
        /// </summary>
        private void TextEditor_ExactNegative_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // TextChanged can fire during construction, before the window is loaded. Those
                // early changes are ignored here, and the real rebuild happens when the window has
                // loaded or when the background load sets the text.
                if (!this.IsLoaded)
                    return;
                IList<DocumentLine> lines = TextEditor_ExactNegative.TextArea.Document.Lines;
                // Keeps only ASCII letters, digits, hyphen and space; for example "abc_12!"
                // becomes "abc12". The filtered text is what gets stored, counted, validated and
                // resolved to a UUID.
                string pattern = @"[^a-zA-Z0-9\-\x20]";  // 20181119 TextBox_ExactNegative_TextChanged 已经过滤了非法字符，但是编辑器中仍然存在非法字符，导致判断字符数大于40，报错
                ExactNegativeBeginOffsetDic.Clear();
                for (int i = 0; i < lines.Count; i++)
                {
                    DocumentLine line = lines[i];
                    string content = TextEditor_ExactNegative.Document.GetText(line.Offset, line.Length);
                    content = Regex.Replace(content, pattern, "");
                    // Lines that are empty or blank after filtering are ignored, so they neither
                    // count nor get line numbers.
                    if (!string.IsNullOrWhiteSpace(content))
                    {
                        int currentOffset;
                        if (!ExactNegativeBeginOffsetDic.TryGetValue(content, out currentOffset))
                        {
                            ExactNegativeBeginOffsetDic[content] = i + 1;
                        }
                    }
                }
                // Shows the number of distinct non-blank words, not the number of editor lines.
                Record_ExactNegative.SelectedCountTextStr = ExactNegativeBeginOffsetDic.Count.ToString();
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }
        /// <summary>
        /// Same rebuild as the exact editor, but only CRLF pairs are removed. Other characters,
        /// including non-ASCII ones, are kept as typed.
        /// </summary>
        private void TextEditor_Negative_TextChanged(object sender, EventArgs e)
        {
            #region 合并切
            try
            {
                if (!this.IsLoaded)
                    return;
                IList<DocumentLine> lines = TextEditor_Negative.TextArea.Document.Lines;
                string pattern = @"\r\n";
                NegativeBeginOffsetDic.Clear();
                for (int i = 0; i < lines.Count; i++)
                {
                    DocumentLine line = lines[i];
                    string content = TextEditor_Negative.Document.GetText(line.Offset, line.Length);
                    content = Regex.Replace(content, pattern, "");
                    if (!string.IsNullOrWhiteSpace(content))
                    {
                        int currentOffset;
                        if (!NegativeBeginOffsetDic.TryGetValue(content, out currentOffset))
                        {
                            // Stores the 1-based line number, which ToValidation quotes in its
                            // error messages.
                            NegativeBeginOffsetDic[content] = i + 1;
                        }
                    }
                }
                Record_Negative.SelectedCountTextStr = NegativeBeginOffsetDic.Count.ToString();
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
            #endregion 
        }
        /// <summary>
        /// Loads the shared words off the UI thread; it is started once from InitializeData.
        /// </summary>
        BackgroundWorker bkgdMergeSameNegativeWord = new BackgroundWorker();
        /// <summary>
        /// Maps each distinct negative word to the first line it appears on. It is written by the
        /// TextChanged handler and read by validation and confirm.
        /// </summary>
        ConcurrentDictionary<string, int> NegativeBeginOffsetDic = new ConcurrentDictionary<string, int>();
        ConcurrentDictionary<string, int> ExactNegativeBeginOffsetDic = new ConcurrentDictionary<string, int>();
        DBKey EditorDbKey;
        List<long> aUUIDList;
        /// <summary>
        /// Runs on the worker thread, so every control access goes through InvokeHelper.Invoke.
        /// With a null or empty UUID list the editors stay empty, and RunWorkerCompleted still
        /// re-enables the UI.
        /// </summary>
        private void bkgdMergeSameNegativeWord_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                DisableLinkedUI();
                if (aUUIDList == null || aUUIDList.Count == 0)
                {
                    return;
                }
                // Fills both baseline lists by ref; they are later reused by the confirm handler's
                // diff.
                BGroup.GetSameNegativeWord(EditorDbKey, aUUIDList, ref CommonNegativeDeleteIndex, ref CommonExactNegativeDeleteIndex);

                if (CommonNegativeDeleteIndex != null && CommonNegativeDeleteIndex.Count > 0)
                {
                    StringBuilder _Negativesb = new StringBuilder();
                    // Each UUID becomes one editor line via AppendLine, so each common word turns
                    // back into one dictionary entry.
                    foreach (long NegativeUUID in CommonNegativeDeleteIndex)
                    {
                        _Negativesb.AppendLine(NegativeWordFactory.GetNegativeWord(EditorDbKey, NegativeUUID));
                    }
                    // Setting Text raises TextChanged, which rebuilds the dictionary and count
                    // once the window has loaded.
                    InvokeHelper.Invoke(this, () =>
                    {
                        TextEditor_Negative.Text = _Negativesb.ToString();
                    });


                }
                if (CommonExactNegativeDeleteIndex != null && CommonExactNegativeDeleteIndex.Count > 0)
                {
                    StringBuilder _ExactNegativesb = new StringBuilder();
                    foreach (long NegativeUUID in CommonExactNegativeDeleteIndex)
                    {
                        _ExactNegativesb.AppendLine(NegativeWordFactory.GetNegativeWord(EditorDbKey, NegativeUUID));
                    }
                    InvokeHelper.Invoke(this, () =>
                    {
                        TextEditor_ExactNegative.Text = _ExactNegativesb.ToString();
                    });
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        private void bkgdMergeSameNegativeWord_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {

        }
        /// <summary>
        /// Re-enables the inputs whether the load succeeded or failed.
        /// </summary>
        private void bkgdMergeSameNegativeWord_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            EnableLinkedUI();
        }

        private void EnableLinkedUI()
        {
            InvokeHelper.Invoke(this, () =>
            {
                Border_Negative.IsEnabled = true;
                Label_NegativeTip.Visibility = Visibility.Collapsed;
                Border_ExactNegative.IsEnabled = true;
                Label_ExactNegativeTip.Visibility = Visibility.Collapsed;
                CheckBox_Replace.IsEnabled = true;
                btnSure.IsEnabled = true;
            });
        }
        /// <summary>
        /// Besides disabling the inputs and showing the loading tips, it also hides both error
        /// boxes. Display helpers make them visible again on a later validation failure.
        /// </summary>
        private void DisableLinkedUI()
        {
            InvokeHelper.Invoke(this, () =>
            {
                Border_Negative.IsEnabled = false;
                Label_NegativeTip.Visibility = Visibility.Visible;
                Border_ExactNegative.IsEnabled = false;
                Label_ExactNegativeTip.Visibility = Visibility.Visible;
                CheckBox_Replace.IsEnabled = false;
                btnSure.IsEnabled = false;
                TextBox_NegativeError.Visibility = Visibility.Collapsed;
                TextBox_ExactNegativeError.Visibility = Visibility.Collapsed;
            });
        }

        /// <summary>
        /// 检查是否能取消添加，根据增量返回
        /// </summary>
        /// <returns></returns>
        public bool ToValidation()
        {
            try
            {
                int nNegativeDBCount = NegativeWordFactory.GetNegativeCount(EditorDbKey);
                int nNegativeExactDBCount = NegativeWordFactory.GetExcatNegativeCount(EditorDbKey);
                
                if (this.NegativeBeginOffsetDic.Count > nNegativeDBCount)
                {
                    Display_OverstepMaxLessTip(new List<Domain.Error.ValidResult>() { Domain.Error.ErrorManager.GetValidationResult(901441) }, TextBox_NegativeError, nNegativeDBCount);
                    return false;
                }

                if (ExactNegativeBeginOffsetDic.Count > nNegativeExactDBCount)
                {
                    Display_OverstepMaxLessTip(new List<Domain.Error.ValidResult>() { Domain.Error.ErrorManager.GetValidationResult(901442) }, TextBox_ExactNegativeError, nNegativeExactDBCount);
                    return false;
                }
                foreach (string key in NegativeBeginOffsetDic.Keys)
                {
                    // Length is measured in Encoding.Default bytes, not characters. Characters
                    // that take more than one byte in that encoding use up the 40 faster; for
                    // example, 21 two-byte characters count as 42.
                    if (Encoding.Default.GetByteCount(key) > 40) // 20181119 TextBox_Negative_TextChanged 已经过滤了非法字符，但是编辑器中仍然存在非法字符，导致判断字符数大于40，报错
                    {
                        Display_FormalyTip(new List<Domain.Error.ValidResult>() { Domain.Error.ErrorManager.GetValidationResult((long)Domain.Error.ValidationEnum.NegativeWordOutOfBytes) }, NegativeBeginOffsetDic[key], TextBox_NegativeError);
                        return false;
                    }
                    int sameExactNegativeFirstLine = -1;
                    if (ExactNegativeBeginOffsetDic.TryGetValue(key, out sameExactNegativeFirstLine))
                    {
                        Display_ExistTip(new List<Domain.Error.ValidResult>() { Domain.Error.ErrorManager.GetValidationResult((long)Domain.Error.ValidationEnum.ExistSameExcatNegativeWordAndNegativeWord) }, NegativeBeginOffsetDic[key], sameExactNegativeFirstLine, TextBox_NegativeError);
                        return false;
                    }
                }
                foreach (string key in ExactNegativeBeginOffsetDic.Keys)
                {
                    if (Encoding.Default.GetByteCount(key) > 40)  // 20181119 TextBox_Negative_TextChanged 已经过滤了非法字符，但是编辑器中仍然存在非法字符，导致判断字符数大于40，报错
                    {
                        Display_FormalyTip(new List<Domain.Error.ValidResult>() { Domain.Error.ErrorManager.GetValidationResult((long)Domain.Error.ValidationEnum.ExcatNegativeWordOutOfBytes) }, ExactNegativeBeginOffsetDic[key], TextBox_ExactNegativeError);
                        return false;
                    }
                }
                
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Writes the first message followed by the limit and a count suffix, replacing any earlier
        /// text. It returns false when a message was shown, true for an empty list.
        /// </summary>
        private bool Display_OverstepMaxLessTip(List<ValidResult> ErrorsList, TextBox DisplayLable, int aCount)//超出最大否定词数量
        {
            try
            {
                if (ErrorsList.Count > 0)
                {
                    InvokeHelper.Invoke(this, () =>
                   {
                       if (DisplayLable.Visibility != Visibility.Visible)
                       {
                           DisplayLable.Visibility = Visibility.Visible;
                       }

                       // The break means only the first message is used, even if more are passed.
                       foreach (ValidResult item in ErrorsList)
                       {
                           DisplayLable.Text = item.Message + aCount.ToString() + "个！";
                           break;
                       }
                   });
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
                return false;
            }
        }
        /// <summary>
        /// Replaces the box text with a row-number prefix followed by the first message only.
        /// </summary>
        private bool Display_FormalyTip(List<ValidResult> ErrorsList, int RowIndex, TextBox DisplayLable)//第{0}行：
        {
            try
            {
                if (ErrorsList.Count > 0)
                {
                    InvokeHelper.Invoke(this, () =>
                   {
                       if (DisplayLable.Visibility != Visibility.Visible)
                       {
                           DisplayLable.Visibility = Visibility.Visible;
                       }

                       foreach (ValidResult item in ErrorsList)
                       {
                           string displaymsg = string.Format("第{0}行：", RowIndex);
                           displaymsg = string.Format(displaymsg, RowIndex);
                           DisplayLable.Text = displaymsg + item.Message;
                           break;
                       }
                   });
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
                return false;
            }
        }
        /// <summary>
        /// Unlike the other two helpers, it appends every message, each on its own line. It depends
        /// on btnSure_Click clearing the box beforehand.
        /// </summary>
        private bool Display_ExistTip(List<ValidResult> ErrorsList, int LeftIndex, int RightIndex, TextBox DisplayLable)//第{0}行{1}
        {
            try
            {
                if (ErrorsList.Count > 0)
                {
                    InvokeHelper.Invoke(this, () =>
                    {
                        if (DisplayLable.Visibility != Visibility.Visible)
                        {
                            DisplayLable.Visibility = Visibility.Visible;
                        }
                        foreach (ValidResult item in ErrorsList)
                        {
                            string displaymsg = string.Format("第{0}行与第{1}行", LeftIndex, RightIndex) + item.Message;
                            displaymsg += Environment.NewLine;
                            DisplayLable.Text += displaymsg;
                        }
                    });
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
                return false;
            }
        }
    }
}
