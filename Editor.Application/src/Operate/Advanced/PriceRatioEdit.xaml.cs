using System;
using System.Windows;
using Editor.Domain;
using Editor.Domain.Common;
using Pro.Common;
using Pro.ExControls.Windows;

namespace Editor.Application.Operate.Advanced
{
    /// <summary>
    /// 匹配方式出价比例: the exact, phrase and broad ratios of a group, in percent; all 0 is none
    /// (the group grid shows "N/A").
    /// </summary>
    public partial class PriceRatioEdit : PopupWindow
    {
        public bool ReturnResult;
        public PriceRatioEditModel ReturnData = new PriceRatioEditModel();

        public PriceRatioEdit(double aExactRatio, double aPhraseRatio, double aBroadRatio)
        {
            InitializeComponent();
            this.TextBox_ExactRatio.Text = aExactRatio.ToString();
            this.TextBox_PhraseRatio.Text = aPhraseRatio.ToString();
            this.TextBox_BroadRatio.Text = aBroadRatio.ToString();
            this.Button_Sure.Click += Button_Sure_Click;
            this.Button_Cancle.Click += (a, b) => { this.Close(); };
        }

        private void Button_Sure_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Text that is not a number counts as 0.
                this.ReturnData.ExactRatio = MyConvert.ToDouble(this.TextBox_ExactRatio.Text);
                this.ReturnData.PhraseRatio = MyConvert.ToDouble(this.TextBox_PhraseRatio.Text);
                this.ReturnData.BroadRatio = MyConvert.ToDouble(this.TextBox_BroadRatio.Text);
                // 是否出价: set while any ratio is.
                this.ReturnData.MatchPriceStatus = (short)(this.ReturnData.ExactRatio != 0 || this.ReturnData.PhraseRatio != 0 || this.ReturnData.BroadRatio != 0 ? 1 : 0);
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
