/*
 * Checks that CommandManager holds one task per DBKey while it runs. A second CreateCommand on the
 * same key returns the running task, and the name and action given with that call are not used.
 * Completing the task takes it out of the registry, so the next CreateCommand builds a new task.
 */
using Editor.Application.Manager;
using Editor.Domain.CommEnum;
using Editor.Domain.Common;
using Xunit;

namespace Editor.Tests.App
{
    /// <summary>
    /// The registry of background tasks: one task per account key while it runs.
    /// </summary>
    public class CommandManagerTests
    {
        [Fact]
        public void CreateCommand_SameKeyReturnsTheRunningTask_CompletionRemovesIt()
        {
            // The key's text belongs to this test alone, so no other task that CommandManager
            // holds can share it.
            DBKey key = new DBKey { DBType = EDBType.EditorDB, Key = "CommandManagerTests" };
            TaskCommand first = CommandManager.CreateCommand(key, "first", (c, a) => { }, ETaskType.Edit, true);

            Assert.Same(first, CommandManager.CreateCommand(key, "second", (c, a) => { }, ETaskType.Edit, true));

            first.Complate(true, null, "", 0);
            Assert.Null(CommandManager.GetCommand(key));
            Assert.NotSame(first, CommandManager.CreateCommand(key, "third", (c, a) => { }, ETaskType.Edit, true));
        }
    }
}
