using System.Threading;
using Editor.Domain.CommEnum;
using Editor.Domain.Common;
using Xunit;

namespace Editor.Tests.Commands
{
    /// <summary>
    /// A command handed out again while it runs (CommandManager keeps one task a key) is shown, not
    /// started again: TaskProgressBar.ShowDialog starts it through TaskCommand.Start.
    /// </summary>
    public class TaskCommandTests
    {
        [Fact]
        public void Start_WhileRunning_DoesNotRunTheWorkerAgain()
        {
            int lRuns = 0;
            ManualResetEventSlim lRelease = new ManualResetEventSlim();
            ManualResetEventSlim lDone = new ManualResetEventSlim();
            TaskCommand lTask = new TaskCommand(new DBKey { Key = "1" }, "task", (t, a) => { Interlocked.Increment(ref lRuns); lRelease.Wait(); t.Complate(true, null, "", 0); }, ETaskType.Edit, true);
            lTask.CompleteEvent += (t, r, m, g) => lDone.Set();

            lTask.Start(1);
            lTask.Start(2);
            lRelease.Set();

            Assert.True(lDone.Wait(5000));
            lTask.Start(3);
            Thread.Sleep(100);
            Assert.Equal(1, lRuns);
        }
    }
}
