/*
 * WPF user control with no logic beyond loading its markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace Editor.Application.Operate.EditPanel
{
    /// <summary>
    /// KeywordEdit.xaml 的交互逻辑
    /// </summary>
    public partial class KeywordEdit : UserControl
    {
        public KeywordEdit()
        {
            // Named markup elements stay null until this runs.
            InitializeComponent();
        }
    }
}
