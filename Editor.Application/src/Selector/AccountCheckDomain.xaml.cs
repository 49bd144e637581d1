using System.Collections.Generic;
using Pro.ExControls.Windows;

namespace Editor.Application.Selector
{
    /// <summary>
    /// 账户域名: shows the account's managed and authorised domains.
    /// </summary>
    public partial class AccountCheckDomain : PopupWindow
    {
        public AccountCheckDomain(List<string> aDomains)
        {
            InitializeComponent();
            this.ListBox_Domain.ItemsSource = aDomains;
            this.Button_Close.Click += (a, b) => { this.Close(); };
        }
    }
}
