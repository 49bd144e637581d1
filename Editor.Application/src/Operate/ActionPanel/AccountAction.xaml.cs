/*
 * Code-behind for the account panel: it only loads its XAML, and AccountActionHelper attaches the
 * upload click handling to its Button_Upload.
 */
using System.Windows;

using Editor.Application.Command;
using Editor.Application.Manager;

using Pro.ExControls.Windows;

using System.Windows.Controls;

namespace Editor.Application.Operate.ActionPanel
{
    /// <summary>
    /// 左侧账户操作面板
    /// </summary>
    public partial class AccountAction : UserControl
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public AccountAction()
        {
            InitializeComponent();
        }
    }
}
