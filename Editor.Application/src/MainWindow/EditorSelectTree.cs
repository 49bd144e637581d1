using System.Windows.Controls;

namespace Editor.Application.MainWindow
{
    /// <summary>
    /// 选择树: the tree that EditorSelectTreeHelper fills with the account, its plans and their
    /// groups, each with a check box.
    /// </summary>
    public class EditorSelectTree : UserControl
    {
        public TreeView Tree { get; } = new TreeView();

        public EditorSelectTree()
        {
            Content = Tree;
        }
    }
}
