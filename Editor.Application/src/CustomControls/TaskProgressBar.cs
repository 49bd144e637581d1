using System;
using System.Windows;
using System.Windows.Controls;
using Editor.Domain.Common;

namespace Editor.Application.CustomControls.CustomProgressBar
{
    /// <summary>
    /// Runs a TaskCommand while showing its progress: ShowDialog starts the command's worker with
    /// the given arguments in their order, Cancel asks the worker to stop, and the window closes
    /// when the command succeeds (or shows its message and waits, when it does not close by itself or did not succeed).
    /// </summary>
    public class TaskProgressBar : Window
    {
        private readonly TaskCommand mCommand;
        private readonly ProgressBar mProgress = new ProgressBar { Height = 16, IsIndeterminate = true };
        private readonly TextBlock mMessage = new TextBlock { TextWrapping = TextWrapping.Wrap };
        private readonly Button mButton = new Button { Content = "取消", Width = 80, HorizontalAlignment = HorizontalAlignment.Right };

        public TaskProgressBar(TaskCommand aCommand)
        {
            mCommand = aCommand;
            Title = aCommand.TaskName;
            Width = 360;
            SizeToContent = SizeToContent.Height;
            ResizeMode = ResizeMode.NoResize;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            Owner = System.Windows.Application.Current == null ? null : System.Windows.Application.Current.MainWindow;
            StackPanel panel = new StackPanel { Margin = new Thickness(12) };
            panel.Children.Add(new TextBlock { Text = aCommand.TaskName });
            panel.Children.Add(mProgress);
            panel.Children.Add(mMessage);
            panel.Children.Add(mButton);
            Content = panel;
            mButton.Click += Button_Click;
            mCommand.ProgressChanged += Command_ProgressChanged;
            mCommand.CompleteEvent += Command_CompleteEvent;
        }

        /// <summary>
        /// Starts the command's worker with aArgs and shows the window until the command completes.
        /// A command already running (CommandManager hands out the running task of a key) is not
        /// started again (TaskCommand.Start runs once): the window shows its progress.
        /// </summary>
        public bool? ShowDialog(params object[] aArgs)
        {
            mCommand.Start(aArgs);
            return base.ShowDialog();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            if (mCommand.IsComplate)
            {
                Close();
            }
            else
            {
                mCommand.Cancel();
            }
        }

        private void Command_ProgressChanged(TaskCommand aCommand, int aCurrent, int aTotal)
        {
            Dispatcher.BeginInvoke(new Action(() =>
            {
                mProgress.IsIndeterminate = false;
                mProgress.Maximum = aTotal;
                mProgress.Value = aCurrent;
            }));
        }

        private void Command_CompleteEvent(TaskCommand aCommand, bool? aResult, string aMessage, object aTag)
        {
            mCommand.ProgressChanged -= Command_ProgressChanged;
            mCommand.CompleteEvent -= Command_CompleteEvent;
            Dispatcher.BeginInvoke(new Action(() =>
            {
                if (aCommand.IsAutoClose == true && aResult == true)
                {
                    Close();
                    return;
                }
                mProgress.IsIndeterminate = false;
                mMessage.Text = aMessage;
                mButton.Content = "关闭";
            }));
        }
    }
}
