/*
 * Checks the three background queues, each of which runs added states through the callback given
 * to its constructor on another thread. Tests block the first callback on a gate so they can add
 * or clear states while it runs, then read what actually ran from a BlockingCollection. A running
 * state is not stopped, only flagged through TaskCancel.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using Editor.Domain.Common.TaskQueue;
using Xunit;

namespace Editor.Tests.Domain
{
    /// <summary>
    /// The background queues: FIFO order, LIFO keeps the newest, LimitTaskQueue's limit.
    /// </summary>
    public class TaskQueueTests
    {
        /// <summary>
        /// Upper bound on each wait, so a stuck queue fails the test instead of hanging it.
        /// </summary>
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(10);

        [Fact]
        public void FIFOTaskQueue_RunsStatesInOrder()
        {
            BlockingCollection<int> ran = new BlockingCollection<int>();
            FIFOTaskQueue queue = new FIFOTaskQueue(s => ran.Add((int)s.TaskParam[0]));
            for (int i = 1; i <= 5; i++)
            {
                queue.AddTask(new FIFOTaskState(new object[] { i }));
            }
            List<int> order = new List<int>();
            for (int i = 0; i < 5; i++)
            {
                Assert.True(ran.TryTake(out int n, Wait));
                order.Add(n);
            }
            Assert.Equal(new[] { 1, 2, 3, 4, 5 }, order);
        }

        [Fact]
        public void FIFOTaskQueue_ClearTaskCancelsTheRunningStateAndDropsTheQueued()
        {
            ManualResetEventSlim started = new ManualResetEventSlim();
            ManualResetEventSlim gate = new ManualResetEventSlim();
            BlockingCollection<int> ran = new BlockingCollection<int>();
            FIFOTaskState first = new FIFOTaskState(new object[] { 1 });
            FIFOTaskQueue queue = new FIFOTaskQueue(s =>
            {
                // Only the first state blocks, so later states are added or cleared while it runs.
                if (s == first)
                {
                    started.Set();
                    gate.Wait(Wait);
                }
                ran.Add((int)s.TaskParam[0]);
            });
            queue.AddTask(first);
            // Waiting on started makes sure 1 is running, not still queued, before more are added.
            Assert.True(started.Wait(Wait));
            queue.AddTask(new FIFOTaskState(new object[] { 2 }));
            queue.AddTask(new FIFOTaskState(new object[] { 3 }));
            // Drops the queued 2 and 3 and flags the running 1; 4, added afterwards, still runs.
            queue.ClearTask();
            queue.AddTask(new FIFOTaskState(new object[] { 4 }));
            gate.Set();

            Assert.True(ran.TryTake(out int a, Wait));
            Assert.True(ran.TryTake(out int b, Wait));
            Assert.Equal(new[] { 1, 4 }, new[] { a, b });
            // The flag is set, yet the callback ran to its end, since 1 was recorded.
            Assert.True(first.TaskCancel);
        }

        [Fact]
        public void LIFOTaskQueue_KeepsOnlyTheNewestAndCancelsTheRunningOne()
        {
            ManualResetEventSlim started = new ManualResetEventSlim();
            ManualResetEventSlim gate = new ManualResetEventSlim();
            BlockingCollection<int> ran = new BlockingCollection<int>();
            LIFOTaskState first = new LIFOTaskState(new object[] { 1 });
            LIFOTaskQueue queue = new LIFOTaskQueue(s =>
            {
                if (s == first)
                {
                    started.Set();
                    gate.Wait(Wait);
                }
                ran.Add((int)s.TaskParam[0]);
            });
            queue.AddTask(first);
            Assert.True(started.Wait(Wait));
            // Three states arrive while 1 runs; only the newest, 4, is kept.
            for (int i = 2; i <= 4; i++)
            {
                queue.AddTask(new LIFOTaskState(new object[] { i }));
            }
            gate.Set();

            Assert.True(ran.TryTake(out int a, Wait));
            Assert.True(ran.TryTake(out int b, Wait));
            Assert.Equal(new[] { 1, 4 }, new[] { a, b });
            Assert.True(first.TaskCancel);
            // After 1 and 4, nothing more runs.
            Assert.False(ran.TryTake(out _, TimeSpan.FromMilliseconds(200)));
        }

        [Fact]
        public void LimitTaskQueue_BlocksTheCallerPastItsCount()
        {
            LimitTaskQueue queue = new LimitTaskQueue(2);
            ManualResetEventSlim gate = new ManualResetEventSlim();
            ManualResetEventSlim allAdded = new ManualResetEventSlim();
            int done = 0;
            new Thread(() =>
            {
                for (int i = 0; i < 3; i++)
                {
                    // Each task holds its token until the gate opens.
                    queue.AsynAddTask(o => { gate.Wait(Wait); Interlocked.Increment(ref done); }, i);
                }
                allAdded.Set();
            }) { IsBackground = true }.Start();
            // Two tokens: the third call waits until a running task gives one back.
            Assert.False(allAdded.Wait(300));
            // Opening the gate lets the running tasks return their tokens, so the third call can
            // go on.
            gate.Set();
            Assert.True(allAdded.Wait(Wait));
            Assert.True(SpinWait.SpinUntil(() => Volatile.Read(ref done) == 3, Wait));
        }

        [Fact]
        public void LimitTaskQueue_AddTaskRunsInlineAndAFailureKeepsTheToken()
        {
            LimitTaskQueue queue = new LimitTaskQueue(1);
            int thread = 0;
            // The exception does not reach the caller, and the single token is still free for the
            // next call.
            queue.AddTask(o => throw new InvalidOperationException("fails"), null);
            queue.AddTask(o => thread = Environment.CurrentManagedThreadId, null);
            // AddTask ran the task on the calling thread.
            Assert.Equal(Environment.CurrentManagedThreadId, thread);
        }
    }
}
