using System.Windows;
using Editor.BLL.Factory;
using Privonex.MainSDK;

namespace EditorHost
{
    /// <summary>
    /// Hands the editor what the host program hands in, before its window is made.
    /// </summary>
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            // No payment service here: the payment window answers unpaid.
            AccountManager.ShowPaymentWindow = () => false;
            // The host's account management is the account list file.
            AccountManager.GotoAccountManage = () => MessageBox.Show(SDKManager.AccountListFile, "账户管理");
            AccountManager.GetUserInfo = SDKManager.GetUserInfo;
            // The SDK stand-in reads the account list file on each call: nothing to reload.
            AccountManager.ReloadAccountList = () => { };
            base.OnStartup(e);
        }
    }
}
