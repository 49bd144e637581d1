/*
 * Polls CommandManager.mDicCmd on a DispatcherTimer that runs only while the control is loaded. It
 * keeps one row for each shown task: the task's account key and name, a progress bar and a cancel
 * button. Each tick drops the rows of tasks no longer shown, adds rows for new ones and copies
 * each task's Current and Total into its bar.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Editor.Application.Manager;
using Editor.Domain.Common;
using Editor.Domain.Config;

namespace Editor.Application.BackTaskBar
{
    /// <summary>
    /// The running background tasks (CommandManager), each with its account, name, progress and a
    /// cancel button; looked at again every EditorConfig.ProgressBarReportDelay milliseconds.
    /// </summary>
    public class BackTaskBar : UserControl
    {
        private readonly StackPanel mPanel = new StackPanel { Orientation = Orientation.Horizontal };
        /// <summary>
        /// Maps each shown task to its bar. The bar's parent is the task's row in mPanel, which is
        /// how a row is found when it has to be removed.
        /// </summary>
        private readonly Dictionary<TaskCommand, ProgressBar> mTasks = new Dictionary<TaskCommand, ProgressBar>();
        private readonly DispatcherTimer mTimer = new DispatcherTimer();

        public BackTaskBar()
        {
            Content = mPanel;
            mTimer.Interval = TimeSpan.FromMilliseconds(EditorConfig.ProgressBarReportDelay);
            mTimer.Tick += (s, e) => ToLoadData();
            Loaded += (s, e) => mTimer.Start();
            Unloaded += (s, e) => mTimer.Stop();
        }

        /// <summary>
        /// Adds the tasks that started (up to EditorConfig.BackTaskMaxShow), drops those that ended
        /// and shows each one's progress.
        /// </summary>
        public void ToLoadData()
        {
            // Only the first EditorConfig.BackTaskMaxShow tasks of mDicCmd.Values are shown. With
            // a limit of 3 and 5 tasks running, two get no row, and a shown task that falls past
            // the limit loses its row.
            List<TaskCommand> running = CommandManager.mDicCmd.Values.Take(EditorConfig.BackTaskMaxShow).ToList();
            // Copied to a list first, because removing from mTasks while enumerating its keys
            // would throw.
            foreach (TaskCommand ended in mTasks.Keys.Except(running).ToList())
            {
                mPanel.Children.Remove((UIElement)mTasks[ended].Parent);
                mTasks.Remove(ended);
            }
            foreach (TaskCommand command in running)
            {
                if (!mTasks.ContainsKey(command))
                {
                    ProgressBar progress = new ProgressBar { Width = 100, Height = 12, Margin = new Thickness(4, 0, 4, 0) };
                    Button cancel = new Button { Content = "取消" };
                    cancel.Click += (s, e) => CommandManager.RemoveCommand(command.Key);
                    StackPanel item = new StackPanel { Orientation = Orientation.Horizontal, Margin = new Thickness(4, 2, 4, 2) };
                    item.Children.Add(new TextBlock { Text = command.Key.Key + " " + command.TaskName });
                    item.Children.Add(progress);
                    item.Children.Add(cancel);
                    mPanel.Children.Add(item);
                    mTasks[command] = progress;
                }
                mTasks[command].Maximum = command.Total;
                mTasks[command].Value = command.Current;
            }
        }
    }
}
