/*
 * Lets the user edit a list of exclusion entries, one per line. The list starts from a JSON string
 * array and comes back as a sorted JSON array in ReturnData, with ReturnResult set when the user
 * confirms. The constructor seeds the editor and the Dic/DicValues pair from the input. Every
 * later text change rebuilds that pair from the editor lines, so DicValues holds the distinct
 * non-empty lines in first-seen order. On the sure button, ConvertControlDataToIpRangeData checks
 * DicValues and serializes it; any failure writes a message into Label_Error and keeps the window
 * open.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Editor.Domain;
using Editor.Domain.Common;
using Editor.Domain.Error;
using Pro.ExControls.Windows;

namespace Editor.Application.Operate.Advanced
{
    /// <summary>
    /// ExcludeIpsEdit.xaml 的交互逻辑
    /// </summary>
    public partial class ExcludeIpsEdit : PopupWindow
    {
        /// <summary>
        /// Upper limit on the number of distinct entries. It is shown in the tip text as "1-203"
        /// and is checked before any per-line check. Because it is public and static, changing it
        /// affects every instance.
        /// </summary>
        public static int maxCount = 203;
        /// <summary>
        /// Dic is used only as a membership set for removing duplicates, and its values are always
        /// 0. DicValues keeps the same keys in insertion order. Both are cleared and refilled
        /// together.
        /// </summary>
        ConcurrentDictionary<string, int> Dic = new ConcurrentDictionary<string, int>();
        List<string> DicValues = new List<string>();
        DBKey Key;
        public ExcludeIpsEdit(DBKey aKey, string aExcludeIps)
        {
            InitializeComponent();
            Key = aKey;
            InitialSomeComponents(aExcludeIps);
        }
        public bool ReturnResult;
        public string ReturnData = "";

        private void InitialSomeComponents(string aExcludeIps)
        {
            InvokeHelper.Invoke(this, () =>
            {
                this.Record_ExcludeIps.RecordCountTextStr = "添加失效IP (不超过%条)";
                this.TextEditor_tExcludeIP.TextChanged += TextEditor_tExcludeIP_TextChanged;
                this.Button_Sure.Click += Button_Sure_Click;
                this.Button_Cancle.Click += Button_Cancle_Click;
                // Handlers are attached before the editor text is seeded here. The TextChanged
                // guard keeps that text assignment from rebuilding the collections during
                // construction.
                ResetExcludeIpsCollections(aExcludeIps);
                ShowTipMessage();
            });

        }


        private void Button_Cancle_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        private void Button_Sure_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (ConvertControlDataToIpRangeData())
                {
                    this.ReturnResult = true;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        private void TextEditor_tExcludeIP_TextChanged(object sender, EventArgs e)
        {
            // Returns early until the window has loaded, so the text set by
            // ResetExcludeIpsCollections in the constructor does not trigger a rebuild.
            if (!this.IsLoaded)
                return;
            try
            {
                // The localized string is used as a regular expression pattern. Every match is
                // removed from each line before the empty check, so a line holding only matched
                // text is skipped.
                var temp = Local_Extension.Lang("#992987_2");

                Dic.Clear();
                DicValues.Clear();
                var lines = this.TextEditor_tExcludeIP.TextArea.Document.Lines;
                for (int i = 0; i < lines.Count; i++)
                {
                    var line = lines[i];
                    string aLine = this.TextEditor_tExcludeIP.Document.GetText(line.Offset, line.Length);
                    aLine = Regex.Replace(aLine, temp, "");
                    if (string.IsNullOrEmpty(aLine))
                        continue;
                    if (!Dic.ContainsKey(aLine))
                    {
                        Dic[aLine] = 0;
                        DicValues.Add(aLine);
                    }
                }

                // The count shown is the number of distinct non-empty lines, not the raw line
                // count.
                this.Record_ExcludeIps.SelectedCountTextStr = Dic.Count.ToString();
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        private void ShowTipMessage()
        {
            try
            {
                Run r = new Run("简介");
                this.TextBlock_TipMessage.Inlines.Add(r);
                this.TextBlock_TipMessage.Inlines.Add("：");
                r = new Run("可添加播放量低、活跃用户数低或无任何效果地区");
                this.TextBlock_TipMessage.Inlines.Add(r);
                this.TextBlock_TipMessage.Inlines.Add("，可添加");
                r = new Run("1-" + maxCount);
                this.TextBlock_TipMessage.Inlines.Add(r);
                this.TextBlock_TipMessage.Inlines.Add("个");
                this.TextBlock_TipMessage.Inlines.Add("国家、省份、城市");
                r = new Run("或" + IpsUrlFormatTip.CommonText);
                this.TextBlock_TipMessage.Inlines.Add(r);
                this.TextBlock_TipMessage.Inlines.Add("；");
                this.TextBlock_TipMessage.Inlines.Add("，请换行分隔添加；");
                this.TextBlock_TipMessage.Inlines.Add("IP地址-IP");
                r = new Run(IpsUrlFormatTip.CommonText);
                this.TextBlock_TipMessage.Inlines.Add(r);
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }



        private void ResetExcludeIpsCollections(string aValuesStr)
        {
            try
            {
                #region 重设失效列表
                Dic.Clear();
                DicValues.Clear();
                {
                    // A null or empty input, a null deserialization result or an empty list leaves
                    // the editor text unchanged and both collections empty.
                    if (!string.IsNullOrEmpty(aValuesStr))
                    {
                        string excludestr = "";
                        var aExcludeIps = JsonHelper.Deserialize<List<string>>(aValuesStr);
                        if (aExcludeIps != null && aExcludeIps.Count > 0)
                        {
                            aExcludeIps = aExcludeIps.Distinct().ToList();
                            foreach (var aip in aExcludeIps)
                            {
                                if (!Dic.ContainsKey(aip))
                                {
                                    // Entries are joined with CRLF to form the editor text, one
                                    // per line.
                                    excludestr += aip + "\r\n";
                                    Dic[aip] = 0;
                                    DicValues.Add(aip);
                                }
                            }
                            if (excludestr != "")
                            {
                                // Cuts at the last carriage return to drop the trailing "\r\n".
                                // For example, ["a","b"] builds "a\r\nb\r\n" and becomes "a\r\nb".
                                excludestr = excludestr.Remove(excludestr.LastIndexOf('\r'));
                            }
                            this.TextEditor_tExcludeIP.Text = excludestr;
                            // The count comes from the list after Distinct, so it equals
                            // DicValues.Count.
                            this.Record_ExcludeIps.SelectedCountTextStr = aExcludeIps.Count.ToString();
                        }
                    }
                }

                #endregion
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }
        private bool ConvertControlDataToIpRangeData()
        {
            try
            {
                // Each entry must be one dotted address, optionally followed by a single hyphen and
                // a second address or by a slash and a prefix length, anchored at both ends.
                string IPRegex = @"^((25[0-5]|2[0-4][0-9]|1[0-9][0-9]|[0-9]{1,2})\.){3}(25[0-5]|2[0-4][0-9]|1[0-9][0-9]|[0-9]{1,2})(\-((25[0-5]|2[0-4][0-9]|1[0-9][0-9]|[0-9]{1,2})\.){3}(25[0-5]|2[0-4][0-9]|1[0-9][0-9]|[0-9]{1,2})|/[0-9]{1,2})?$";
                // With no entries, ReturnData becomes empty and the method returns true, so
                // confirming an empty editor is accepted.
                if (DicValues.Count > 0)
                {
                    Regex regex = new Regex(IPRegex, RegexOptions.IgnoreCase);
                    List<string> onlyLine = new List<string>();
                    // The total count is checked first. Its message gets no line prefix, which is
                    // what -1 tells WriteErrorMessage.
                    if (DicValues.Count > maxCount)
                    {
                        ValidResult temp = ErrorManager.GetValidationResult(901274);
                        WriteErrorMessage(temp, -1);
                        return false;
                    }
                    {
                        int ipCount = 0;
                        int rangeCount = 0;
                        // Entries are checked in DicValues order and the first failure stops the
                        // loop. The reported number is i + 1, the 1-based position within
                        // DicValues, which counts only distinct non-empty entries.
                        for (int i = 0; i < DicValues.Count; i++)
                        {
                            if (string.IsNullOrEmpty(DicValues[i]))
                            {
                                ValidResult ipr2 = ErrorManager.GetValidationResult(901272);
                                WriteErrorMessage(ipr2, i + 1);
                                return false;
                            }
                            if (!regex.Match(DicValues[i]).Success)
                            {
                                ValidResult ipr3 = ErrorManager.GetValidationResult(901273);
                                WriteErrorMessage(ipr3, i + 1);
                                return false;
                            }

                            if (!onlyLine.Contains(DicValues[i]))
                            {
                                // Hyphenated entries, which are start-end address pairs, are
                                // counted in ipCount. At most 3 are allowed, and the fourth fails
                                // with its own message.
                                if (DicValues[i].Contains("-"))
                                {
                                    ipCount++;
                                    if (ipCount > 3)
                                    {
                                        ValidResult ipr = ErrorManager.GetValidationResult(901136);
                                        WriteErrorMessage(ipr, i + 1);
                                        return false;
                                    }
                                }
                                else
                                {
                                    if (DicValues[i].Contains("/") && !DicValues[i].Contains("/32"))
                                    {
                                        ValidResult ipr3 = ErrorManager.GetValidationResult(901273);
                                        WriteErrorMessage(ipr3, i + 1);
                                        return false;
                                    }
                                    rangeCount++;
                                }
                                onlyLine.Add(DicValues[i]);
                                // Plain addresses and /32 entries are counted in rangeCount, with
                                // at most 200 allowed. 200 of these plus 3 hyphen ranges equals
                                // maxCount of 203.
                                if (rangeCount > 200)
                                {
                                    ValidResult ipr = ErrorManager.GetValidationResult(901133);
                                    WriteErrorMessage(ipr, i + 1);
                                    return false;
                                }
                            }
                        }
                    }

                    string aStr = "";
                    if (onlyLine.Count > 0)
                    {
                        onlyLine.Sort((x, y) => x.CompareTo(y));
                        aStr = JsonHelper.SerializeObject(onlyLine);
                    }
                    this.ReturnData = aStr;
                }
                else
                    this.ReturnData = "";
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
                return false;
            }
            return true;
        }
        private void WriteErrorMessage(ValidResult aValidResult, int line)
        {
            try
            {
                // -1 marks a message that is not tied to a line. Otherwise a line label formatted
                // from the given number is put in front of the message.
                if (line == -1)
                    this.Label_Error.Content = aValidResult.Message;
                else
                {
                    string tempStr = "第{0}行：";
                    tempStr = string.Format(tempStr, line);
                    this.Label_Error.Content = tempStr + aValidResult.Message;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }
    }
}
