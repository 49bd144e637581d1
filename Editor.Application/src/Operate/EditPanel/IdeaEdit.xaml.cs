/*
 * WPF user control whose code only loads its XAML-defined layout and adds no behavior.
 */
using System.Windows;
using System.Windows.Controls;

namespace Editor.Application.Operate.EditPanel
{
    /// <summary>
    /// 创意信息界面编辑
    /// </summary>
    public partial class IdeaEdit : UserControl
    {
        public IdeaEdit()
        {
            InitializeComponent();
        }
    }
}
