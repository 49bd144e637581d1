/*
 * Groups an account name, a task name and a TaskCommand into one task bar item.
 */
using System.Windows.Controls;

namespace Editor.Domain.Common.Task
{
    public class TaskBarItemModel
    {
        public string AccountName { get; set; }
        public string TaskName { get; set; }
        public TaskCommand Command { get; set; }
    }
}
