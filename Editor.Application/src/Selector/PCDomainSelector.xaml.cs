using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Editor.BLL.EditorDB;
using Editor.Domain;
using Editor.Domain.Common;
using Editor.Domain.EditorDB;
using Pro.Common;
using Pro.ExControls.Windows;

namespace Editor.Application.Selector
{
    /// <summary>
    /// 选择域名: one of the account's managed and authorised domains (its Domain and OpenDomain
    /// lists), for a URL field.
    /// </summary>
    public partial class PCDomainSelector : PopupWindow
    {
        public bool ReturnResult;
        public string ReturnData = "";

        public PCDomainSelector(DBKey aKey, Window aOwner)
        {
            InitializeComponent();
            this.Owner = aOwner;
            this.WindowStartupLocation = aOwner != null ? WindowStartupLocation.CenterOwner : WindowStartupLocation.CenterScreen;
            this.Button_Sure.Click += (a, b) => { Select(); };
            this.ListBox_Domain.MouseDoubleClick += (a, b) => { Select(); };
            this.Button_Cancle.Click += (a, b) => { this.Close(); };
            ToLoad(aKey);
        }

        /// <summary>
        /// 加载: the account of aKey's domains, each once.
        /// </summary>
        private void ToLoad(DBKey aKey)
        {
            try
            {
                MAccount account = BAccount.GetByAccountID(aKey, MyConvert.ToLong(aKey.Key));
                if (account == null) return;
                List<string> domains = new List<string>();
                domains.AddRange(JsonHelper.Deserialize<List<string>>(account.Domain) ?? new List<string>());
                domains.AddRange(JsonHelper.Deserialize<List<string>>(account.OpenDomain) ?? new List<string>());
                this.ListBox_Domain.ItemsSource = domains.Distinct().ToList();
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        /// <summary>
        /// 选择: the chosen domain, if any, closes the dialog with it.
        /// </summary>
        private void Select()
        {
            if (this.ListBox_Domain.SelectedItem == null) return;
            this.ReturnData = (string)this.ListBox_Domain.SelectedItem;
            this.ReturnResult = true;
            this.Close();
        }
    }
}
