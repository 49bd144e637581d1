/*
 * Caps how many jobs run at once, using a blocking collection of tokens as a counting semaphore.
 * The constructor adds aCount tokens. Each add takes one token, blocking the caller while none are
 * left, and Worktask hands the token back when the job ends. AddTask runs the job on the caller's
 * thread, while AsynAddTask queues it to the thread pool.
 */
using Editor.Domain.Config;
using Pro.Common;
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Editor.Domain.Common.TaskQueue
{
    public class LimitTaskState
    {
        /// <summary>
        /// 工作委托
        /// </summary>
        public Action<object> Fun { get; set; }

        /// <summary>
        /// 工作参数
        /// </summary>
        public object Param { get; set; }

    }
    public class LimitTaskQueue
    {
        private BlockingCollection<object> commitLockEvent;
        int _Counter = 1;

        public int WorkedCount = 0;
        Thread workThread;
        public LimitTaskQueue(int aCount)
        {
            commitLockEvent = new BlockingCollection<object>();

            _Counter = 1;
            try
            {
                _Counter = aCount;

                // With an aCount of zero or less no tokens are added, so every later add blocks.
                for (int i = 0; i < _Counter; i++)
                {
                    commitLockEvent.Add(new object());
                }


            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }


        }

        /// <summary>
        /// 添加任务
        /// </summary>
        /// <param name="aAction">任务内容</param>
        /// <param name="aParam">参数</param>
        public void AddTask(Action<object> aAction, object aParam)
        {
            try
            {
                // Counted before Take, so WorkedCount includes callers still waiting for a token
                // as well as running jobs.
                WorkedCount++;
                commitLockEvent.Take();
                LimitTaskState state = new LimitTaskState
                {
                    Fun = aAction,
                    Param = aParam
                };

                Worktask(state);
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }

        }

        /// <summary>
        /// 多线程并捕获异常
        /// 添加任务
        /// </summary>
        /// <param name="aAction">任务内容</param>
        /// <param name="aParam">参数</param>
        public void AsynAddTask(Action<object> aAction, object aParam)
        {
            try
            {
                WorkedCount++;
                commitLockEvent.Take();
                LimitTaskState state = new LimitTaskState
                {
                    Fun = aAction,
                    Param = aParam
                };

                // Example with aCount 2: the first two calls return at once, and a third blocks
                // until one of those jobs finishes.
                ThreadPool.QueueUserWorkItem(Worktask, state);
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        /// <summary>
        /// 调用方法
        /// </summary>
        /// <param name="o"></param>
        private void Worktask(object o)
        {
            try
            {
                LimitTaskState state = (LimitTaskState)o;

                state.Fun(state.Param);
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
            finally
            {
                // The token is returned in finally, so a job that throws, or a state with a null
                // Fun, still frees its slot.
                commitLockEvent.Add(new object());
                WorkedCount--;
            }

        }


    }


}
