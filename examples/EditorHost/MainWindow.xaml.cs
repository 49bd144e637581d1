/*
 * Hosts the editor in a main window whose settings menu item opens the editor's settings control
 * in a modal dialog, saving the settings only through its OK button.
 */
using System.Windows;
using System.Windows.Controls;
using Editor.Application.MainWindow;

namespace EditorHost
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the editor's settings; OK saves them.
        /// </summary>
        private void MenuItem_Setting_Click(object sender, RoutedEventArgs e)
        {
            EditorSetting setting = new EditorSetting();
            // Loads the stored settings before the dialog opens, so the control starts from the
            // saved values.
            setting.LoadConfig();
            Button ok = new Button { Content = "确定", Width = 80, HorizontalAlignment = HorizontalAlignment.Right };
            StackPanel panel = new StackPanel();
            panel.Children.Add(setting);
            panel.Children.Add(ok);
            Window window = new Window { Title = "设置", Content = panel, Owner = this, SizeToContent = SizeToContent.WidthAndHeight, WindowStartupLocation = WindowStartupLocation.CenterOwner };
            // Only OK saves; closing the dialog any other way discards the edits.
            ok.Click += (s, a) => { setting.SaveConfig(); window.Close(); };
            window.ShowDialog();
        }
    }
}
