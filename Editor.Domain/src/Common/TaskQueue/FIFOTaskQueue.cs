/*
 * Runs queued states one at a time, in the order they were added, on one background thread that
 * each instance starts in its constructor. AddTask feeds a blocking collection, and the worker
 * blocks on Take until a state arrives, then hands it to workFun. ClearTask flags the most
 * recently taken state through its TaskCancel field, which workFun can check to stop early, and
 * then drops whatever is still pending.
 */
using Editor.Domain.Config;
using Pro.Common;
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Editor.Domain.Common.TaskQueue
{
    public class FIFOTaskQueue
    {
        private BlockingCollection<FIFOTaskState> mTaskList = new BlockingCollection<FIFOTaskState>();

        /// <summary>
        /// Public so it can be assigned after the parameterless constructor; a state taken while it
        /// is null is discarded without running.
        /// </summary>
        public Action<FIFOTaskState> workFun;
        private Thread workThread;
        private FIFOTaskState mWorkTask = null;
        bool bFinish = false;

        public FIFOTaskQueue(Action<FIFOTaskState> aWorkFun)
        {
            try
            {
                // Assigned before the thread starts, so the first state taken sees the delegate.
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

        public FIFOTaskQueue()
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

        public void AddTask(FIFOTaskState state)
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
                    FIFOTaskState state = mTaskList.Take();
                    // Kept so that ClearTask can flag the running job; it stays set to the last
                    // taken state after that job ends.
                    mWorkTask = state;

                    if (workFun != null)
                    {
                        workFun(state);
                    }
                }
                catch (Exception ex)
                {
                    // An exception from workFun is logged and the loop moves on to the next state,
                    // which keeps the worker thread alive.
                    LogHelper.Print.Error(ex);
                }
            }
        }
    }

    public class FIFOTaskState
    {
        public bool TaskCancel;
        public object[] TaskParam;

        public FIFOTaskState(object[] aTaskParam)
        {
            TaskCancel = false;
            TaskParam = aTaskParam;
        }
    }
}
