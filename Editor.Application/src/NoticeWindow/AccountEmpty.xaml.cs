/*
 * Popup notice whose OK and Cancel buttons only close it. The Goto button first runs the callback
 * in AccountManager.GotoAccountManage, if one is set, and then closes.
 */
using System.Windows;
using Editor.BLL.Factory;
using Pro.ExControls.Windows;

namespace Editor.Application.NoticeWindow
{
    public partial class AccountEmpty : PopupWindow
    {
        public AccountEmpty()
        {
            InitializeComponent();
        }

        private void ButtonOk_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void ButtonGoto_Click(object sender, RoutedEventArgs e)
        {
            // The callback is optional, and the window closes whether or not it is set.
            if (AccountManager.GotoAccountManage != null)
            {
                AccountManager.GotoAccountManage.Invoke();
            }
            Close();
        }
    }
}
