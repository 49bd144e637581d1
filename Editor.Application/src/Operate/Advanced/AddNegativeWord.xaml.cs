/*
 * Shows a dialog where the user edits two lists of negative words, one word per line, and hands
 * them back to the caller as IDs. The constructor stores the key and the incoming model, then
 * Loading wires the buttons and text handlers and, on Loaded, fills both editors by looking up the
 * word for each incoming ID. Each text change reparses its editor into a dictionary of distinct
 * words keyed to the line where each first appears. The OK button runs ToValidation over both
 * dictionaries and, only if it passes, turns every word into an ID, sets ReturnData and
 * ReturnResult, and closes. Validation stops at the first failure and writes one message into the
 * error box under the matching editor.
 */
using Pro.ExControls.Windows;
using Editor.BLL.Factory;
using Editor.Domain;
using Editor.Domain.Common;
using Editor.Domain.Error;
using ICSharpCode.AvalonEdit;
using ICSharpCode.AvalonEdit.Document;
using System;
using System.Text;
using System.Linq;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;


using Pro.Common;
using Pro.ExControls.Controls;
using Pro.ExControls;


namespace Editor.Application.Operate.Advanced
{
    /// <summary>
    /// 新增否定词
    /// </summary>
    public partial class AddNegativeWord : PopupWindow
    {
        /// <summary>
        /// Filled only when OK passes validation; holds one ID per distinct word and is read by the
        /// caller after the dialog closes.
        /// </summary>
        public AddNegativeWordModel ReturnData;  //返回结果
        /// <summary>
        /// Set to true just before a successful close; stays false on Cancel, on a failed check, or
        /// when building the result throws.
        /// </summary>
        public bool ReturnResult = false;        //返回结果
        private int _maxCount = 400;                //允许最大添加条数
        /// <summary>
        /// Distinct words from the exact-negative editor, each mapped to the 1-based editor line
        /// where it first appears; rebuilt on every text change and read by validation and by OK.
        /// </summary>
        ConcurrentDictionary<string, int> _excatNegatives = new ConcurrentDictionary<string, int>();
        /// <summary>
        /// Passed to every NegativeWordFactory call for counts, word lookups and ID lookups.
        /// </summary>
        DBKey DBKey;
        /// <summary>
        /// Same shape as the exact-word map, but built from the plain negative editor.
        /// </summary>
        ConcurrentDictionary<string, int> _negatives = new ConcurrentDictionary<string, int>();
        private AddNegativeWordModel _model = new AddNegativeWordModel();

        public AddNegativeWord(DBKey aKey, AddNegativeWordModel aNegativeWord)
        {
            // Loading must run after InitializeComponent, because it attaches handlers to the
            // named controls created there and writes into them.
            InitializeComponent();
            this.DBKey = aKey;
            this._model = aNegativeWord;
           
            Loading(aNegativeWord);


        }



        private void Loading(AddNegativeWordModel aModel)
        {
                //否定词写入界面
         this.Dispatcher.Invoke((System.Action)(() => {
                // Dispatcher.Invoke runs this block synchronously, so the handlers are attached
                // and the error boxes hidden before the constructor returns.
                btnCancle.Click += btnCancel_Click;
                btnSure.Click += btnSure_Click;
                TextEditor_Negative.TextChanged += TextEditor_Negative_TextChanged;
                TextEditor_ExactNegative.TextChanged += TextEditor_ExactNegative_TextChanged;

                TextBox_NegativeError.Visibility = Visibility.Collapsed;
                TextBox_ExactNegativeError.Visibility = Visibility.Collapsed;

                // These factory counts are the same limits that ToValidation later compares the
                // distinct-word totals against.
                Record_Negative.RecordCountTextStr = NegativeWordFactory.GetNegativeCount(DBKey).ToString();
                Record_ExactNegative.RecordCountTextStr = NegativeWordFactory.GetExcatNegativeCount(DBKey).ToString();



            }), System.Windows.Threading.DispatcherPriority.Normal);

            // Words for the incoming IDs are written one per line with AppendLine, which is the
            // same one-word-per-line form the TextChanged handlers parse back.
            this.Loaded += delegate
                {
                    try
                    {
                        // A null model or an empty ID list leaves that editor blank.
                        if (_model != null && _model.Negative.Count > 0)
                        {
                            StringBuilder _Negativesb = new StringBuilder();

                            foreach (var negativeId in _model.Negative)
                            {
                                _Negativesb.AppendLine(NegativeWordFactory.GetNegativeWord(DBKey, negativeId));

                            }

                            this.Dispatcher.Invoke((System.Action)(() => {
                                TextEditor_Negative.Text = _Negativesb.ToString();

                            }), System.Windows.Threading.DispatcherPriority.Normal);
                        }

                        if (_model != null && _model.ExactNegative.Count > 0)
                        {
                            StringBuilder _ExactNegativesb = new StringBuilder();

                            foreach (var negativeId in _model.ExactNegative)
                            {
                                _ExactNegativesb.AppendLine(NegativeWordFactory.GetNegativeWord(DBKey, negativeId));

                            }
                            this.Dispatcher.Invoke((System.Action)(() => {
                                TextEditor_ExactNegative.Text = _ExactNegativesb.ToString();

                            }), System.Windows.Threading.DispatcherPriority.Normal);
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception in either lookup loop is logged, and any editor not yet
                        // filled stays empty while the dialog still opens.
                        LogHelper.Print.Error(ex);
                    }

                };
        }


        #region 窗体的消息响应
        
        //窗体关闭事件处理：取消
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        //窗体关闭事件处理：确定
        private void btnSure_Click(object sender, RoutedEventArgs e)
        {

            try
            {
                // Both boxes are cleared first because the two-line conflict message appends to
                // the box text instead of replacing it.
                TextBox_NegativeError.Text = "";
                TextBox_ExactNegativeError.Text = "";
                // On failure the dialog stays open with the error shown, and ReturnData is left
                // untouched.
                if (!ToValidation())
                {
                    return;
                }
                ReturnData = new AddNegativeWordModel();
                ReturnData.Negative = new List<long>();
                ReturnData.ExactNegative = new List<long>();
                // ConcurrentDictionary enumeration order is unspecified, so the ID lists need not
                // follow the order of lines in the editor.
                foreach (var word in _negatives.Keys)
                {
                    if (!string.IsNullOrEmpty(word))
                    {

                        // Each distinct word is resolved to a single ID through the factory.
                        long uuid = NegativeWordFactory.GetNegativeUUID(DBKey, word);
                        ReturnData.Negative.Add(uuid);
                    }
                }

                foreach (var word in _excatNegatives.Keys)
                {
                    if (!string.IsNullOrEmpty(word))
                    {

                        long uuid = NegativeWordFactory.GetNegativeUUID(DBKey, word);
                        ReturnData.ExactNegative.Add(uuid);
                    }
                }

                ReturnResult = true;
                this.Close();



            }
            catch (Exception ex)
            {
                // If any lookup above throws, the error is logged and the dialog stays open with
                // ReturnResult still false.
                LogHelper.Print.Error(ex);
            }




        }





        //完全否定词内容发生变化
        void TextEditor_ExactNegative_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Text changes made before the window is loaded are ignored, leaving the
                // dictionary as it was.
                if (!this.IsLoaded)
                {
                    return;
                }
                var lines = TextEditor_ExactNegative.TextArea.Document.Lines;
                // The pattern strips a leading run of digits and any whitespace after it, so "12
                // word" becomes "word", and a line of only digits becomes empty and is skipped.
                string p = @"^\d+\s*";
                // The map is rebuilt from scratch on each change, so words on deleted lines drop
                // out.
                _excatNegatives.Clear();
                for (int i = 0; i < lines.Count; i++)
                {
                    var line = lines[i];
                    // AvalonEdit's line length excludes the line break; trailing spaces are kept,
                    // so "a" and "a " count as different words.
                    string name = TextEditor_ExactNegative.Document.GetText(line.Offset, line.Length);
                    name = Regex.Replace(name, p, "");

                    if (!string.IsNullOrWhiteSpace(name))
                    {
                        int nameLineIndex = 0;
                        // Only the first occurrence is stored, using a 1-based line: lines "a",
                        // "b", "a" give {a:1, b:2} and a selected count of 2.
                        if (!_excatNegatives.TryGetValue(name, out nameLineIndex))
                        {
                            _excatNegatives[name] = i + 1;
                        }
                    }
                }

                //总数显示

                Record_ExactNegative.SelectedCountTextStr = _excatNegatives.Count.ToString();



            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        //否定词内容发生变化
        void TextEditor_Negative_TextChanged(object sender, EventArgs e)
        {
            try
            {
               if (!this.IsLoaded)
                {
                    return;
                }
                // Same parsing as the exact-negative handler, applied to the plain negative
                // editor; the result feeds the selected count shown for that list.
                var lines = TextEditor_Negative.TextArea.Document.Lines;
                string p = @"^\d+\s*";
                _negatives.Clear();
                for (int i = 0; i < lines.Count; i++)
                {

                    var line = lines[i];
                    string name = TextEditor_Negative.Document.GetText(line.Offset, line.Length);
                    name = Regex.Replace(name, p, "");

                    if (!string.IsNullOrWhiteSpace(name))
                    {
                        int nameLineIndex = 0;
                        if (!_negatives.TryGetValue(name, out nameLineIndex))
                        {
                            _negatives[name] = i + 1;
                        }
                    }
                }


                Record_Negative.SelectedCountTextStr = _negatives.Count.ToString();


            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }
        #endregion

        #region 输入框验证
        /// <summary>
        /// 验证该基本信息的合法性
        /// </summary>
        /// <returns></returns>
        public bool ToValidation()
        {
            try
            {

                //验证添加的数量
                int negativeCount = NegativeWordFactory.GetNegativeCount(DBKey);

                int excatNegativeCount = NegativeWordFactory.GetExcatNegativeCount(DBKey);

                if (_negatives.Count > negativeCount)
                {
                    ValidationStatus(new List<ValidResult>() { ErrorManager.GetValidationResult((long)ValidationEnum.NoMoreNegativeWord) }, TextBox_NegativeError, negativeCount);
                    return false;
                }

                if (_excatNegatives.Count > excatNegativeCount)
                {
                    ValidationStatus(new List<ValidResult>() { ErrorManager.GetValidationResult((long)ValidationEnum.NoMoreExcatNegativeWord) }, TextBox_ExactNegativeError, excatNegativeCount);
                    return false;
                }

                //验证内容是否字节数不大于40
                foreach (var word in _negatives.Keys)
                {
                    // Length is measured in bytes under Encoding.Default, not in characters, so
                    // how many characters fit in 40 bytes depends on that encoding.
                    if (System.Text.Encoding.Default.GetByteCount(word) > 40)
                    {
                        ValdationItemStatus(new List<ValidResult>() { ErrorManager.GetValidationResult((long)ValidationEnum.NegativeWordOutOfBytes) }, _negatives[word], TextBox_NegativeError);
                        return false;
                    }
                    else
                    {
                        int leftIndex = -1;
                        // A word present in both lists is rejected; the message names its
                        // plain-list line first and its exact-list line second.
                        if (_excatNegatives.TryGetValue(word, out leftIndex))
                        {
                            ValdationItemStatus(new List<ValidResult>() { ErrorManager.GetValidationResult((long)ValidationEnum.ExistSameExcatNegativeWordAndNegativeWord) }, _negatives[word], leftIndex, TextBox_NegativeError);
                            return false;
                        }

                    }
                }

                //验证内容是否字节数不大于40
                foreach (var word in _excatNegatives.Keys)
                {
                    // The exact list is only length-checked here, because any overlap with the
                    // plain list was already caught in the loop above.
                    if (System.Text.Encoding.Default.GetByteCount(word) > 40)
                    {
                        ValdationItemStatus(new List<ValidResult>() { ErrorManager.GetValidationResult((long)ValidationEnum.ExcatNegativeWordOutOfBytes) }, _excatNegatives[word], TextBox_ExactNegativeError);
                        return false;
                    }

                }

                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);

                // Any exception counts as a failed check, so OK never closes the dialog after an
                // error.
                return false;
            }

        }

        /// <summary>
        /// 上侧整体Panel的消息动态处理
        /// </summary>
        /// <param name="ErrorsList"></param>
        /// <param name="DisplayLable"></param>
        /// <returns></returns>
        private Boolean ValidationStatus(List<ValidResult> ErrorsList, TextBox DisplayLable,int aCount)
        {
            try
            {

                // Returns true only for an empty list; otherwise it shows the first message
                // followed by aCount and the unit 条, e.g. a limit of 200 gives the message plus
                // "200条", and returns false.
                if (ErrorsList.Count <= 0)
                {
                    return true;
                }
                else
                {
                    this.Dispatcher.Invoke((System.Action) (() => {
                        if (DisplayLable.Visibility != System.Windows.Visibility.Visible)
                        {
                            DisplayLable.Visibility = System.Windows.Visibility.Visible;
                        }
                        foreach (ValidResult r in ErrorsList)
                        {
                            DisplayLable.Text = r.Message + aCount.ToString() + "条";
                            break;
                        }
                    }), System.Windows.Threading.DispatcherPriority.Normal);

                    return false;

                }

            }
            catch (Exception ex)
            {

                LogHelper.Print.Error(ex);
                return false;
            }

        }




        /// <summary>
        /// 上侧整体Panel的消息动态处理
        /// </summary>
        /// <param name="ErrorsList"></param>
        /// <param name="DisplayLable"></param>
        /// <returns></returns>
        private Boolean ValdationItemStatus(List<ValidResult> ErrorsList, int RowIndex, TextBox DisplayLable)
        {
            try
            {

                // Only the first error is shown, prefixed with its 1-based editor line: RowIndex 3
                // yields "第3行" followed by the message, replacing the box text.
                if (ErrorsList.Count <= 0)
                {
                    return true;
                }
                else
                {
                    this.Dispatcher.Invoke((System.Action)(() =>
                    {

                        if (DisplayLable.Visibility != System.Windows.Visibility.Visible)
                        {
                            DisplayLable.Visibility = System.Windows.Visibility.Visible;
                        }
                        foreach (ValidResult r in ErrorsList)
                        {
                            string indexStr = string.Format("第{0}行", RowIndex);

                            indexStr = string.Format(indexStr, RowIndex);

                            DisplayLable.Text = indexStr + r.Message;
                            break;
                        }





                    }), System.Windows.Threading.DispatcherPriority.Normal);
                    return false;

                }

            }
            catch (Exception ex)
            {

                LogHelper.Print.Error(ex);
                return false;
            }

        }


        /// <summary>
        /// 上侧整体Panel的消息动态处理
        /// </summary>
        /// <param name="ErrorsList"></param>
        /// <param name="DisplayLable"></param>
        /// <returns></returns>
        private Boolean ValdationItemStatus(List<ValidResult> ErrorsList, int LeftIndex, int RightIndex, TextBox DisplayLable)
        {
            try
            {

                // Unlike the single-row overload, this one appends every message to the existing
                // text, each with both line numbers, the message and a fixed suffix; btnSure_Click
                // clears the box first, so the result starts empty.
                if (ErrorsList.Count <= 0)
                {
                    return true;
                }
                else
                {
                    this.Dispatcher.Invoke((System.Action)(() =>
                    {

                        if (DisplayLable.Visibility != System.Windows.Visibility.Visible)
                        {
                            DisplayLable.Visibility = System.Windows.Visibility.Visible;
                        }
                        foreach (ValidResult r in ErrorsList)
                        {
                            string queueStr = string.Format("第{0}行与第{1}行", LeftIndex, RightIndex) + r.Message;
                            queueStr += "否定词无法添加";


                            DisplayLable.Text += queueStr;
                        }



                    }), System.Windows.Threading.DispatcherPriority.Normal);
                    // ToValidation does not read this return value; it returns false itself right
                    // after the call.
                    return false;

                }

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
