/*
 * Debounces work requests with a DispatcherTimer: each AddTask restarts the timer, so only the
 * state given last before a quiet period of EditorConfig.LIFODelay milliseconds is run. On each
 * tick the pending state moves from the timer's Tag into taskDictionary under a new index. The job
 * under the previous index is flagged with TaskCancel, and workFun runs on a fresh background
 * thread. currentIndex names the newest job, and each finished job removes its own entry.
 */
using Editor.Domain.Config;
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Windows.Threading;

namespace Editor.Domain.Common.TaskQueue
{
    public class LIFOTaskTimer
    {
        public Action<LIFOTaskState> workFun;
        private ConcurrentDictionary<long, LIFOTaskState> taskDictionary = new ConcurrentDictionary<long, LIFOTaskState>();
        private DispatcherTimer workTimer;
        private long currentIndex = 0L;
        public LIFOTaskTimer(Action<LIFOTaskState> aWorkFun)
        {
            try
            {
                workFun = aWorkFun;
                workTimer = new DispatcherTimer();
                // The config value is taken as milliseconds; for example, 300 gives a 300 ms quiet
                // period.
                workTimer.Interval = new TimeSpan(0, 0, 0, 0, EditorConfig.LIFODelay);
                workTimer.Tick += new EventHandler(WorkTwo_Tick);

            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        public LIFOTaskTimer()
        {
            try
            {

                workTimer = new DispatcherTimer();
                workTimer.Interval = new TimeSpan(0, 0, 0, 0, EditorConfig.LIFODelay);
                workTimer.Tick += new EventHandler(WorkTwo_Tick);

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
                if (workTimer.IsEnabled)
                {
                    workTimer.Stop();
                }

                // A state added before the tick overwrites the earlier one in Tag, so the earlier
                // state never runs.
                workTimer.Tag = state;
                workTimer.Start();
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
                // Flags the newest job and stops the timer so that a pending state does not fire;
                // Tag is not cleared here, so a later AddTask simply replaces it.
                if (taskDictionary.ContainsKey(currentIndex))
                {
                    taskDictionary[currentIndex].TaskCancel = true;
                }

                if (workTimer != null && workTimer.IsEnabled)
                {
                    workTimer.Stop();
                }
                GC.Collect();
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        private void WorkTwo_Tick(object sender, EventArgs e)
        {
            try
            {
                lock (workTimer)
                {
                    LIFOTaskState state = workTimer.Tag as LIFOTaskState;
                    workTimer.Stop();
                    // Tag is cleared so that the finally block in lm_WorkMethod can tell whether
                    // another state has been queued since this tick.
                    workTimer.Tag = null;
                    if (taskDictionary.ContainsKey(currentIndex))
                    {
                        taskDictionary[currentIndex].TaskCancel = true;
                    }
                    // Example: with currentIndex at 4, job 4 is flagged, the new state is stored
                    // under 5, and its thread is given 5.
                    currentIndex++;
                    long workIndex = currentIndex;
                    taskDictionary[workIndex] = state;
                    new Thread(lm_WorkMethod) { IsBackground = true }.Start(workIndex);

                }


            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }

        }

        private void lm_WorkMethod(object o)
        {
            long workIndex = (long)o;
            try
            {
                LIFOTaskState state = null;
                // If the entry is missing, workFun receives null.
                if (taskDictionary.ContainsKey(workIndex))
                {
                    state = taskDictionary[workIndex];
                }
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

            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
            finally
            {
                // Only the newest job stops the timer, and only when no newer state is waiting;
                // an older job finishing leaves the timer alone.
                if (workIndex == currentIndex && workTimer.Tag == null)
                {
                    workTimer.Stop();
                }
                LIFOTaskState mstate;
                // Each job removes only its own entry, so the dictionary keeps entries only for
                // jobs that have not finished.
                taskDictionary.TryRemove(workIndex, out mstate);


            }

        }
    }
}
