/*
 * Lets the user edit the ordinary and exact negative words of one or more selected plans, in two
 * text editors with one word per line, and returns the result to the caller through ReturnData and
 * ReturnResult. When the window is built, a BackgroundWorker loads the UUID lists from
 * BPlan.GetSameNegativeWord and writes their words into the editors, and the controls stay
 * disabled until the worker completes. Every text change reparses an editor into a word-to-line
 * dictionary. On confirm, ToValidation checks those dictionaries, and the words are then turned
 * into UUIDs either as full replacement lists or as add/delete differences against the loaded
 * lists.
 */
namespace Editor.Application.Operate.Advanced
{
    using System;
    using System.Collections;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Windows;
    using System.Windows.Threading;
    using Editor.Application.Resource;
    using Editor.BLL;
    using Editor.DalInterface;
    using Editor.Domain;
    using Editor.Domain.Common;
    using Editor.Domain.Error;
    using Pro.ExControls.Windows;
    using Editor.BLL.Factory;
    using ICSharpCode.AvalonEdit.Document;
    using System.Windows.Controls;
    using Editor.BLL.EditorDB;

    /// <summary>
    /// PlanNegativeWord.xaml 的交互逻辑
    /// </summary>
    public partial class PlanNegativeWord : PopupWindow
    {
        /// <summary>
        /// InitializeComponent must run before Init, because Init wires events on the named
        /// controls; dbKey is assigned first because Init reads the word limits with it.
        /// </summary>
        public PlanNegativeWord(DBKey aKey,List<long> aSelectedUuid)
        {
            InitializeComponent();
            this.dbKey = aKey;
            this.Init(aSelectedUuid);
        }

        #region 成员

        /// <summary>
        /// Built only by a successful confirm; it stays null after Cancel or a failed validation,
        /// so the caller should check ReturnResult first.
        /// </summary>
        public NegativeWordModel ReturnData;

        /// <summary>
        /// Set to true just before a successful confirm closes the window; Cancel leaves it false.
        /// </summary>
        public bool ReturnResult;

        /// <summary>
        /// Exact-word UUIDs loaded by the worker, used in common mode to compute which exact words
        /// were added or removed.
        /// </summary>
        private List<long> commonExactNegatives = new List<long>();

        /// <summary>
        /// Ordinary-word UUIDs loaded by the worker; they are the baseline for CommonNegativeAdd
        /// and CommonNegativeDelete.
        /// </summary>
        private List<long> commonNegatives = new List<long>();

        private int maxWordLength = 400;

        /// <summary>
        /// Fills the editors off the UI thread; while it runs, BeginLoading and EndLoading lock and
        /// then unlock the inputs.
        /// </summary>
        private System.ComponentModel.BackgroundWorker loadWorker = new System.ComponentModel.BackgroundWorker();

        /// <summary>
        /// Maps each cleaned exact word to the 1-based editor line where it first appears;
        /// validation messages use these line numbers.
        /// </summary>
        private ConcurrentDictionary<string, int> exactNegativeWords = new ConcurrentDictionary<string, int>();

        private DBKey dbKey;

        private ConcurrentDictionary<string, int> negativeWords = new ConcurrentDictionary<string, int>();

        /// <summary>
        /// Plan UUIDs passed to the constructor; the worker returns early if this list is null or
        /// empty.
        /// </summary>
        private List<long> selectedUuids;

        #endregion

        #region 初始化

        /// <summary>
        /// Wires every handler on the dispatcher, shows each box's limit, then starts the worker;
        /// the handlers are attached before RunWorkerAsync so no worker event is missed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Init(List<long> aSelectedUuid)
        {
            InvokeHelper.Invoke(this, () =>
            {
                this.selectedUuids = aSelectedUuid;
                this.btnCancle.Click += this.BtnCancle_Click;
                this.btnSure.Click += this.BtnSure_Click;
                this.TextEditor_Negative.TextChanged += this.TextEditor_Negative_TextChanged;
                this.TextEditor_ExactNegative.TextChanged += this.TextEditor_ExactNegative_TextChanged;
                // TextChanged ignores changes made before the window loads, so both editors are
                // parsed here once to catch text set earlier.
                this.Loaded += (s, e) =>
                {
                    this.TextEditor_Negative_TextChanged(this.TextEditor_Negative, EventArgs.Empty);
                    this.TextEditor_ExactNegative_TextChanged(this.TextEditor_ExactNegative, EventArgs.Empty);
                };
                // The record controls show the database limit for each kind of word;
                // SelectedCountTextStr is filled later by the TextChanged handlers.
                this.Record_Negative.RecordCountTextStr = NegativeWordFactory.GetNegativeCount(this.dbKey).ToString();
                this.Record_ExactNegative.RecordCountTextStr = NegativeWordFactory.GetExcatNegativeCount(this.dbKey).ToString();
                this.loadWorker.ProgressChanged += this.LoadWorker_ProgressChanged;
                this.loadWorker.DoWork += this.LoadWorker_DoWork;
                this.loadWorker.RunWorkerCompleted += this.LoadWorker_RunWorkerCompleted;
                this.loadWorker.WorkerSupportsCancellation = true;
                this.loadWorker.WorkerReportsProgress = true;
                // Start after all three worker handlers are attached, so DoWork and
                // RunWorkerCompleted both run for this load.
                this.loadWorker.RunWorkerAsync();
                // When exactly one plan is selected, the replace checkbox is hidden, so its
                // default check state decides the mode on confirm.
                if (aSelectedUuid.Count == 1)
                {
                    this.CheckBox_Replace.Visibility = System.Windows.Visibility.Hidden;
                }
            }, DispatcherPriority.Normal);
        }

        #endregion

        #region 事件

        /// <summary>
        /// Closes without touching ReturnResult or ReturnData, so the caller sees no change.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BtnCancle_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 确定
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BtnSure_Click(object sender, RoutedEventArgs e)
        {
            // Validates the parsed words, then builds ReturnData in replace mode or common mode,
            // sets ReturnResult and closes; a failed validation returns and leaves the window
            // open.
            try
            {
                // Both error boxes are cleared first because ShowDuplicateError appends to the
                // existing text instead of overwriting it.
                this.TextBox_NegativeError.Text = "";
                this.TextBox_ExactNegativeError.Text = "";
                if (!this.ToValidation())
                {
                    return;
                }

                this.ReturnData = new NegativeWordModel();
                // Replace mode returns the full current word lists as UUIDs and ignores the loaded
                // lists entirely.
                if (this.CheckBox_Replace.IsChecked == true)
                {
                    this.ReturnData.EditType = NegativeWordEditType.Replace;
                    this.ReturnData.ReplaceNegative = new List<long>();
                    this.ReturnData.ReplaceExactNegative = new List<long>();
                    // Each key is already unique and non-blank after parsing; each word becomes a
                    // UUID through NegativeWordFactory.GetNegativeUUID.
                    foreach (string aStr in this.negativeWords.Keys)
                    {
                        if (!string.IsNullOrEmpty(aStr))
                        {
                            long tmpNegativeUUID = NegativeWordFactory.GetNegativeUUID(this.dbKey, aStr);
                            this.ReturnData.ReplaceNegative.Add(tmpNegativeUUID);
                        }
                    }

                    foreach (string aStr in this.exactNegativeWords.Keys)
                    {
                        if (!string.IsNullOrEmpty(aStr))
                        {
                            long tmpNegativeUUID = NegativeWordFactory.GetNegativeUUID(this.dbKey, aStr);
                            this.ReturnData.ReplaceExactNegative.Add(tmpNegativeUUID);
                        }
                    }
                }
                else
                {
                    // Common mode returns only the differences: if the loaded list is {1,2} and
                    // the edited words map to {2,3}, then CommonNegativeDelete gets 1 and
                    // CommonNegativeAdd gets 3, and 2 is untouched.
                    this.ReturnData.EditType = NegativeWordEditType.Common;
                    List<long> tmpNegativesAll = new List<long>();
                    foreach (var kv in this.negativeWords)
                    {
                        if (!string.IsNullOrEmpty(kv.Key))
                        {
                            long tmpNegativeUUID = NegativeWordFactory.GetNegativeUUID(this.dbKey, kv.Key);
                            tmpNegativesAll.Add(tmpNegativeUUID);
                        }
                    }

                    // The ref call in the worker can leave this null; an empty baseline makes
                    // every current word an add and nothing a delete.
                    if (this.commonNegatives == null)
                    {
                        this.commonNegatives = new List<long>();
                    }

                    if (this.ReturnData.CommonNegativeDelete == null)
                    {
                        this.ReturnData.CommonNegativeDelete = new List<long>();
                    }

                    // A loaded UUID that no longer matches any current word is marked for
                    // deletion.
                    foreach (long tmpNegVUUID in this.commonNegatives)
                    {
                        if (!tmpNegativesAll.Contains(tmpNegVUUID))
                        {
                            this.ReturnData.CommonNegativeDelete.Add(tmpNegVUUID);
                        }
                    }

                    if (this.ReturnData.CommonNegativeAdd == null)
                    {
                        this.ReturnData.CommonNegativeAdd = new List<long>();
                    }

                    // A current UUID that is not in the loaded list is marked for addition;
                    // Contains on lists makes each of these loops quadratic in the word count.
                    foreach (long tmpNeg in tmpNegativesAll)
                    {
                        if (!this.commonNegatives.Contains(tmpNeg))
                        {
                            this.ReturnData.CommonNegativeAdd.Add(tmpNeg);
                        }
                    }

                    // Exact words go through the same diff against commonExactNegatives, and their
                    // UUIDs also come from GetNegativeUUID.
                    List<long> tmpExNegativesAll = new List<long>();
                    foreach (var kv in this.exactNegativeWords)
                    {
                        if (!string.IsNullOrEmpty(kv.Key))
                        {
                            long tmpNegativeUUID = NegativeWordFactory.GetNegativeUUID(this.dbKey, kv.Key);
                            tmpExNegativesAll.Add(tmpNegativeUUID);
                        }
                    }

                    if (this.commonExactNegatives == null)
                    {
                        this.commonExactNegatives = new List<long>();
                    }

                    if (this.ReturnData.CommonExactNegativeDelete == null)
                    {
                        this.ReturnData.CommonExactNegativeDelete = new List<long>();
                    }

                    foreach (long tmpNegVUUID in this.commonExactNegatives)
                    {
                        if (!tmpExNegativesAll.Contains(tmpNegVUUID))
                        {
                            this.ReturnData.CommonExactNegativeDelete.Add(tmpNegVUUID);
                        }
                    }

                    if (this.ReturnData.CommonExactNegativeAdd == null)
                    {
                        this.ReturnData.CommonExactNegativeAdd = new List<long>();
                    }

                    foreach (long tmpNeg in tmpExNegativesAll)
                    {
                        if (!this.commonExactNegatives.Contains(tmpNeg))
                        {
                            this.ReturnData.CommonExactNegativeAdd.Add(tmpNeg);
                        }
                    }
                }

                // Set only after ReturnData is complete, so a caller that sees true also gets a
                // populated model.
                this.ReturnResult = true;
                this.Close();
            }
            catch (Exception ex)
            {
                // An exception is only logged; the window stays open and ReturnResult keeps its
                // previous value.
                LogHelper.Print.Error(ex);
            }
        }
        
        /// <summary>
        /// Rebuilds exactNegativeWords from scratch on every edit and updates the selected count
        /// shown for the exact box.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TextEditor_ExactNegative_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Changes raised before the window has loaded are not parsed here; the word set
                // is rebuilt once the window raises Loaded.
                if (!this.IsLoaded)
                {
                    return;
                }

                IList<DocumentLine> tmpDocumentLines = this.TextEditor_ExactNegative.TextArea.Document.Lines;
                // Each line is passed through Regex.Replace with the pattern returned by
                // Trace.EmLutCLp6fYlf52h154024256, and whatever it matches is removed before the
                // line is checked.
                string tmpRegexFilter = Trace.EmLutCLp6fYlf52h154024256();
                // Clearing first ensures that words whose lines were deleted or edited do not
                // survive in the dictionary.
                this.exactNegativeWords.Clear();
                for (int i = 0; i < tmpDocumentLines.Count; i++)
                {
                    DocumentLine tmpDocumentLine = tmpDocumentLines[i];
                    string aStr =
                        this.TextEditor_ExactNegative.Document.GetText(tmpDocumentLine.Offset, tmpDocumentLine.Length);
                    aStr = Regex.Replace(aStr, tmpRegexFilter, "");
                    if (!string.IsNullOrWhiteSpace(aStr))
                    {
                        int tmpLineIndex = 0;
                        // Duplicates keep their first line: for the lines "a", "b", "a" the result
                        // is a→1 and b→2, so the count is 2.
                        if (!this.exactNegativeWords.TryGetValue(aStr, out tmpLineIndex))
                        {
                            this.exactNegativeWords[aStr] = i + 1;
                        }
                    }
                }

                // Shows how many distinct exact words the editor holds; ToValidation compares this
                // same count with the limit.
                this.Record_ExactNegative.SelectedCountTextStr = this.exactNegativeWords.Count.ToString();
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        /// <summary>
        /// Mirror of the exact handler for the ordinary box: it rebuilds negativeWords and its
        /// count, using the pattern from Trace.EmLutCLp6fYlf52h154024278.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TextEditor_Negative_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Same load guard as the exact box: changes before load are parsed when the
                // window raises Loaded.
                if (!this.IsLoaded)
                {
                    return;
                }

                IList<DocumentLine> tmpDocumentLines = this.TextEditor_Negative.TextArea.Document.Lines;
                string tmpRegexFilter = Trace.EmLutCLp6fYlf52h154024278();
                this.negativeWords.Clear();
                for (int i = 0; i < tmpDocumentLines.Count; i++)
                {
                    DocumentLine tmpDocumentLine = tmpDocumentLines[i];
                    string aStr = this.TextEditor_Negative.Document.GetText(tmpDocumentLine.Offset, tmpDocumentLine.Length);
                    aStr = Regex.Replace(aStr, tmpRegexFilter, "");
                    if (!string.IsNullOrWhiteSpace(aStr))
                    {
                        int tmpLineIndex = 0;
                        if (!this.negativeWords.TryGetValue(aStr, out tmpLineIndex))
                        {
                            this.negativeWords[aStr] = i + 1;
                        }
                    }
                }

                this.Record_Negative.SelectedCountTextStr = this.negativeWords.Count.ToString();
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        /// <summary>
        /// Runs on the worker thread; every UI change goes through InvokeHelper.Invoke onto the
        /// dispatcher.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                this.BeginLoading();
                // Returning here still raises RunWorkerCompleted, so EndLoading re-enables the
                // controls with both editors left empty.
                if (this.selectedUuids == null || this.selectedUuids.Count == 0)
                {
                    return;
                }

                // Replaces both baseline lists by ref; the null checks below and in BtnSure_Click
                // cover a null result.
                BPlan.GetSameNegativeWord(this.dbKey, this.selectedUuids, ref this.commonNegatives, ref this.commonExactNegatives);
                if (this.commonNegatives != null && this.commonNegatives.Count > 0)
                {
                    StringBuilder _Negativesb = new StringBuilder();
                    foreach (long aNegVUUID in this.commonNegatives)
                    {
                        // One word per line; the trailing newline from AppendLine gives a blank
                        // last line, which the parser skips.
                        _Negativesb.AppendLine(NegativeWordFactory.GetNegativeWord(this.dbKey, aNegVUUID));
                    }

                    InvokeHelper.Invoke(this, () =>
                    {
                        // Setting Text raises TextChanged, which rebuilds negativeWords from the
                        // loaded words once the window has loaded.
                        this.TextEditor_Negative.Text = _Negativesb.ToString();
                    }, DispatcherPriority.Normal);
                }

                if (this.commonExactNegatives != null && this.commonExactNegatives.Count > 0)
                {
                    StringBuilder _ExactNegativesb = new StringBuilder();
                    foreach (long aNegVUUID in this.commonExactNegatives)
                    {
                        _ExactNegativesb.AppendLine(NegativeWordFactory.GetNegativeWord(this.dbKey, aNegVUUID));
                    }

                    InvokeHelper.Invoke(this, () =>
                    {
                        this.TextEditor_ExactNegative.Text = _ExactNegativesb.ToString();
                    }, DispatcherPriority.Normal);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Runs after DoWork whether it finished, returned early or caught an exception, so the UI
        /// is always unlocked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.EndLoading();
        }

        /// <summary>
        /// Reverses BeginLoading; the error boxes stay hidden until a validation failure shows one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EndLoading()
        {
            InvokeHelper.Invoke(this, () =>
            {
                this.Border_Negative.IsEnabled = true;
                this.Label_NegativeTip.Visibility = System.Windows.Visibility.Hidden;
                this.Border_ExactNegative.IsEnabled = true;
                this.Label_ExactNegativeTip.Visibility = System.Windows.Visibility.Hidden;
                this.CheckBox_Replace.IsEnabled = true;
                this.btnSure.IsEnabled = true;
            }, DispatcherPriority.Normal);
        }

        /// <summary>
        /// Locks both editors, the replace checkbox and the confirm button and shows the loading
        /// tips, so nothing can be confirmed before the baseline lists are filled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BeginLoading()
        {
            InvokeHelper.Invoke(this, () =>
            {
                this.Border_Negative.IsEnabled = false;
                this.Label_NegativeTip.Visibility = System.Windows.Visibility.Visible;
                this.Border_ExactNegative.IsEnabled = false;
                this.Label_ExactNegativeTip.Visibility = System.Windows.Visibility.Visible;
                this.CheckBox_Replace.IsEnabled = false;
                this.btnSure.IsEnabled = false;
                // Only BeginLoading hides the error boxes; once a Show*Error method makes one
                // visible, it stays visible and is only emptied on later confirms.
                this.TextBox_NegativeError.Visibility = Visibility.Hidden;
                this.TextBox_ExactNegativeError.Visibility = Visibility.Hidden;
            }, DispatcherPriority.Normal);
        }

        #endregion

        #region 验证

        /// <summary>
        /// 页面验证
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ToValidation()
        {
            // Checks run in a fixed order: both count limits, then for each ordinary word its byte
            // length and a clash with an exact word, then each exact word's byte length; the first
            // failure shows one error and returns false.
            try
            {
                // The limits are read again from the factory instead of being parsed back from the
                // record controls.
                int tmpnCount = NegativeWordFactory.GetNegativeCount(this.dbKey);
                int tmpExactnCount = NegativeWordFactory.GetExcatNegativeCount(this.dbKey);
                if (this.negativeWords.Count > tmpnCount)
                {
                    this.ShowCountError(new List<ValidResult>() { ErrorManager.GetValidationResult((long)ValidationEnum.NoMoreNegativeWord) },
                        this.TextBox_NegativeError, tmpnCount);

                    return false;
                }

                if (this.exactNegativeWords.Count > tmpExactnCount)
                {
                    this.ShowCountError(new List<ValidResult>() { ErrorManager.GetValidationResult((long)ValidationEnum.NoMoreExcatNegativeWord) },
                        this.TextBox_ExactNegativeError, tmpExactnCount);

                    return false;
                }

                foreach (var kv in this.negativeWords)
                {
                    // The length is measured in Encoding.Default bytes, not characters, so a word
                    // with multibyte characters reaches the 40-byte limit sooner.
                    if (Encoding.Default.GetByteCount(kv.Key) > 40)
                    {
                        this.ShowRowError(new List<ValidResult>() { ErrorManager.GetValidationResult((long)ValidationEnum.NegativeWordOutOfBytes) }, kv.Value,
                            this.TextBox_NegativeError);
                        return false;
                    }

                    int tmpLineIndex = -1;
                    // A word found in both boxes is reported in the ordinary box's error area,
                    // with the line numbers from both editors.
                    if (this.exactNegativeWords.TryGetValue(kv.Key, out tmpLineIndex))
                    {
                        this.ShowDuplicateError(new List<ValidResult>() { ErrorManager.GetValidationResult((long)ValidationEnum.ExistSameExcatNegativeWordAndNegativeWord) }, kv.Value,
                            tmpLineIndex, this.TextBox_NegativeError);
                        return false;
                    }
                }

                // Exact words only need the byte check here, because a clash with an ordinary word
                // was already caught in the loop above.
                foreach (var kv in this.exactNegativeWords)
                {
                    if (Encoding.Default.GetByteCount(kv.Key) > 40)
                    {
                        this.ShowRowError(new List<ValidResult>() { ErrorManager.GetValidationResult((long)ValidationEnum.ExcatNegativeWordOutOfBytes) }, kv.Value,
                            this.TextBox_ExactNegativeError);
                        return false;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                // An exception counts as failure, so BtnSure_Click returns and leaves the window
                // open.
                LogHelper.Print.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// 验证错误并回调显示
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ShowCountError(List<ValidResult> ErrorsList, TextBox DisplayLable, int aCount)
        {
            // Returns false whenever it shows an error and true only for an empty list; callers
            // ignore the return value.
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

                        foreach (ValidResult v in ErrorsList)
                        {
                            // Only the first message is used: the text is the message, then the
                            // limit, then the suffix from Trace.EmLutCLp6fYlf52h154066270.
                            DisplayLable.Text = v.Message + aCount + Trace.EmLutCLp6fYlf52h154066270();
                            break;
                        }
                    }, DispatcherPriority.Normal);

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

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ShowRowError(List<ValidResult> ErrorsList, int RowIndex, TextBox DisplayLable)
        {
            // Shows the first message prefixed with the line number of the failing word, taken
            // from the parsed dictionary.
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

                        foreach (ValidResult v in ErrorsList)
                        {
                            // The template from Trace.EmLutCLp6fYlf52h154066276 is formatted with
                            // RowIndex, and the result is formatted with RowIndex again before the
                            // message is appended.
                            string tmpStr =
                                string.Format(Trace.EmLutCLp6fYlf52h154066276(),
                                    RowIndex);
                            tmpStr = string.Format(tmpStr, RowIndex);
                            DisplayLable.Text = tmpStr + v.Message;
                            break;
                        }
                    }, DispatcherPriority.Normal);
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ShowDuplicateError(List<ValidResult> ErrorsList, int LeftIndex, int RightIndex, TextBox DisplayLable)
        {
            // Unlike the other two helpers, this one writes a line for every message in the list,
            // each carrying both line numbers.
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

                        foreach (ValidResult v in ErrorsList)
                        {
                            string tmpStr = string.Format(Trace.EmLutCLp6fYlf52h154066292(),
                                LeftIndex, RightIndex) + v.Message;
                            tmpStr += Trace.EmLutCLp6fYlf52h154066328();
                            // Appends to the current text, which BtnSure_Click cleared just before
                            // validating.
                            DisplayLable.Text = DisplayLable.Text + tmpStr;
                        }
                    }, DispatcherPriority.Normal);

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

        #endregion
    }
}
