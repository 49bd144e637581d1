/*
 * Edits an account remark in a popup: the text box starts with aRemark, and only Sure copies its
 * text to ReturnData and sets ReturnResult, while Cancel closes leaving false and "".
 */
using Pro.ExControls.Windows;

namespace Editor.Application.Selector
{
    /// <summary>
    /// 备注: the remark of an account in the account list.
    /// </summary>
    public partial class AccountSetRemark : PopupWindow
    {
        public bool ReturnResult;
        public string ReturnData = "";

        public AccountSetRemark(string aRemark)
        {
            InitializeComponent();
            this.TextBox_Remark.Text = aRemark;
            this.Button_Sure.Click += (a, b) =>
            {
                this.ReturnData = this.TextBox_Remark.Text;
                this.ReturnResult = true;
                this.Close();
            };
            this.Button_Cancle.Click += (a, b) => { this.Close(); };
        }
    }
}
