using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Editor.Domain;
using Editor.Domain.Common;
using Editor.Domain.Config;
using Pro.ExControls.Windows;

namespace Editor.Application.Operate.Advanced
{
    /// <summary>
    /// 投放地域: the regions value of a plan, one of the two presets (全国, 全城市) or the JSON
    /// list of the regions written one per line; "" when that list is empty.
    /// </summary>
    public partial class PlanRegionsEdit : PopupWindow
    {
        public bool ReturnResult;
        public string ReturnData = "";

        /// <summary>
        /// aKey, the account's database as the callers hand it in, is not needed to edit the value.
        /// </summary>
        public PlanRegionsEdit(DBKey aKey, string aRegions)
        {
            InitializeComponent();
            Init(aRegions);
        }

        /// <summary>
        /// 初始化: the preset that aRegions is, else its regions one per line.
        /// </summary>
        private void Init(string aRegions)
        {
            try
            {
                this.RadioButton_Custom.Checked += (a, b) => { this.TextEditor_Regions.IsEnabled = true; };
                this.RadioButton_Custom.Unchecked += (a, b) => { this.TextEditor_Regions.IsEnabled = false; };
                this.Button_Sure.Click += Button_Sure_Click;
                this.Button_Cancle.Click += (a, b) => { this.Close(); };

                this.TextEditor_Regions.IsEnabled = false;
                if (aRegions == PlanSettings.RegionsDefault)
                {
                    this.RadioButton_Nationwide.IsChecked = true;
                }
                else if (aRegions == PlanSettings.RegionsExtendKey)
                {
                    this.RadioButton_City.IsChecked = true;
                }
                else
                {
                    this.RadioButton_Custom.IsChecked = true;
                    List<string> regions = JsonHelper.Deserialize<List<string>>(aRegions);
                    if (regions != null)
                    {
                        this.TextEditor_Regions.Text = string.Join("\r\n", regions);
                    }
                }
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
                if (this.RadioButton_Nationwide.IsChecked == true)
                {
                    this.ReturnData = PlanSettings.RegionsDefault;
                }
                else if (this.RadioButton_City.IsChecked == true)
                {
                    this.ReturnData = PlanSettings.RegionsExtendKey;
                }
                else
                {
                    // Blank lines and repeats are dropped; no region at all gives "", as the
                    // excluded IP list does.
                    List<string> regions = this.TextEditor_Regions.Text.Split('\r', '\n').Select(r => r.Trim()).Where(r => r != "").Distinct().ToList();
                    this.ReturnData = regions.Count == 0 ? "" : JsonHelper.SerializeObject(regions);
                }
                this.ReturnResult = true;
                this.Close();
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }
    }
}
