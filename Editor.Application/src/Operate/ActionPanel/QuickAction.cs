using System.Windows.Controls;

namespace Editor.Application.Operate.ActionPanel
{
    /// <summary>
    /// The left panel's actions: the account action panel, wired by its helper.
    /// </summary>
    public class QuickAction : UserControl
    {
        private readonly AccountActionHelper mHelper;

        public QuickAction()
        {
            AccountAction action = new AccountAction();
            mHelper = new AccountActionHelper(action);
            Content = action;
        }
    }
}
