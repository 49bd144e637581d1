using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Editor.Application.Manager;
using Editor.Domain.Common;
using Editor.Domain.Common.Task;
using Editor.Domain.Config;

namespace Editor.Application.BackTaskBar
{
    /// <summary>
    /// The running background tasks (CommandManager), refreshed every EditorConfig.ProgressBarReportDelay
    /// milliseconds, each with its progress and a cancel button.
    /// </summary>
    public partial class BackTaskBar : UserControl
    {
        private readonly DispatcherTimer mTimer = new DispatcherTimer();

        public BackTaskBar()
        {
            InitializeComponent();
            mTimer.Interval = TimeSpan.FromMilliseconds(EditorConfig.ProgressBarReportDelay);
            mTimer.Tick += (s, e) => ToLoadData();
            Loaded += (s, e) => mTimer.Start();
            Unloaded += (s, e) => mTimer.Stop();
        }

        public void ToLoadData()
        {
            ItemsControl_Task.ItemsSource = CommandManager.mDicCmd.Values.Take(EditorConfig.BackTaskMaxShow)
                .Select(c => new TaskBarItemModel { AccountName = c.Key.Key, TaskName = c.TaskName, Command = c }).ToList();
        }

        private void Button_Cancel_Click(object sender, RoutedEventArgs e)
        {
            TaskBarItemModel item = ((FrameworkElement)sender).DataContext as TaskBarItemModel;
            if (item != null)
            {
                CommandManager.RemoveCommand(item.Command.Key);
            }
        }
    }
}
