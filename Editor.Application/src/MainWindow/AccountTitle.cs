/*
 * Shows the open account's name on a button. A click opens AccountSelector as a modal dialog over
 * this window, and a confirmed choice is handed to MainManager.ToSelectAccount.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Editor.Application.Manager;
using Editor.Application.Selector;
using Editor.BLL.Factory;
using Editor.Domain;
using Editor.Domain.Common;
using Editor.Domain.Config;
using Pro.Common;
using Privonex.MainSDK.Models;

namespace Editor.Application.MainWindow
{
    /// <summary>
    /// The open account's name; clicking it opens AccountSelector to open another account.
    /// </summary>
    public class AccountTitle : UserControl
    {
        private readonly Button mButton = new Button { Content = "选择账户" };
        /// <summary>
        /// -1 while no account is open; it is passed to AccountSelector as the current account.
        /// </summary>
        private long mAccountID = -1;

        public AccountTitle()
        {
            mButton.Click += Button_Click;
            Content = mButton;
        }

        /// <summary>
        /// Shows account aKey (or the prompt to choose one when null).
        /// </summary>
        public void ToLoadData(DBKey aKey)
        {
            try
            {
                mAccountID = aKey == null ? -1 : MyConvert.ToLong(aKey.Key);
                ResGetAccList account = aKey == null ? null : AccountManager.GetAccountByID(mAccountID);
                // Falls back to the raw key when no account matches the id, and to the prompt when
                // aKey is null.
                mButton.Content = account != null ? account.AccName : aKey == null ? "选择账户" : aKey.Key;
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                AccountSelector selector = new AccountSelector(EditorConfig.ProductUserType, mAccountID)
                {
                    Owner = Window.GetWindow(this),
                    WindowStartupLocation = WindowStartupLocation.CenterOwner
                };
                selector.ShowDialog();
                // Only a confirmed selection opens the chosen account; closing the dialog any
                // other way leaves the current one.
                if (selector.ReturnResult)
                {
                    MainManager.ToSelectAccount(selector.ReturnData);
                }
            }
            catch (Exception ex)
            {
                // Any exception from the dialog or from opening the account is logged, and the
                // click does nothing more.
                LogHelper.Print.Error(ex);
            }
        }
    }
}
