/*
 * Runs only the newest state of a burst, each on its own background thread, after cancelling and
 * waiting out the job already running. A dispatcher thread started in the constructor takes states
 * from a blocking collection and skips any that have a newer state behind them. The dispatcher and
 * the running job share mWorkTask and bFinish. The dispatcher flags the old job with TaskCancel,
 * waits for lm_WorkMethod to set bFinish, and then starts the next job.
 */
using Editor.Domain.Config;
using Pro.Common;
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Editor.Domain.Common.TaskQueue
{
    public class LIFOTaskQueue
    {
        private BlockingCollection<LIFOTaskState> mTaskList = new BlockingCollection<LIFOTaskState>();

        private Action<LIFOTaskState> workFun;
        private Thread workThread;
        private LIFOTaskState mWorkTask = null;
        private bool bFinish = false;

        public LIFOTaskQueue(Action<LIFOTaskState> aWorkFun)
        {
            try
            {
                workFun = aWorkFun;
                if (workThread == null)
                {
                    workThread = new Thread(WorkMethod);
                    workThread.IsBackground = true;
                    workThread.Start();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        public LIFOTaskQueue()
        {
            try
            {
                if (workThread == null)
                {
                    workThread = new Thread(WorkMethod);
                    workThread.IsBackground = true;
                    workThread.Start();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        /// <summary>
        /// 设置为取消状态，然后清除任务队列
        /// </summary>
        public void ClearTask()
        {
            // 设置为取消状态
            try
            {

                if (mWorkTask != null)
                {
                    mWorkTask.TaskCancel = true;
                }

                mTaskList.Clear();

                GC.Collect();
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        public void AddTask(LIFOTaskState state)
        {
            try
            {
                mTaskList.Add(state);


            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        private void WorkMethod(object o)
        {
            while (true)
            {
                try
                {
                    LIFOTaskState state = mTaskList.Take();

                    // Example: if A, B and C are added in quick succession, A and B are taken
                    // while others remain and are skipped, and only C runs.
                    if (mTaskList.Count!=0)
                    {
                        continue;
                    }

                    if (mWorkTask != null)
                    {
                        mWorkTask.TaskCancel = true;

                        // Waits in 1 ms steps, calling DoEventHelper.DoEvent each time, until the
                        // old job returns; how soon that happens depends on workFun honouring
                        // TaskCancel.
                        while (!bFinish)
                        {
                            Thread.Sleep(1);
                            DoEventHelper.DoEvent();
                        }
                    }
                    // States added during the wait make this one stale, so it is skipped in favour
                    // of the newer state.
                    if (mTaskList.Count!=0)
                    {
                        continue;
                    }
                    // Reset before the new thread starts, so the next wait covers this job. After
                    // a job ends, bFinish stays true until the next start, so the wait falls
                    // through at once.
                    bFinish = false;
                    mWorkTask = state;
                    new Thread(lm_WorkMethod) { IsBackground = true }.Start(state);
                }
                catch (Exception ex)
                {
                    LogHelper.Print.Error(ex);
                }
            }

        }

        private void lm_WorkMethod(object o)
        {
            try
            {
                LIFOTaskState state = o as LIFOTaskState;
                try
                {

                    if (workFun != null)
                    {
                        workFun(state);

                    }

                }
                catch (Exception ex)
                {
                    LogHelper.Print.Error(ex);
                }
                // Set whether workFun returned or threw, so the dispatcher's wait ends once the
                // job is over.
                bFinish = true;
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }


    }

    public class LIFOTaskState
    {
        public bool TaskCancel;
        public object[] TaskParam;

        public LIFOTaskState(object[] aTaskParam)
        {
            TaskCancel = false;
            TaskParam = aTaskParam;
        }
    }
}
