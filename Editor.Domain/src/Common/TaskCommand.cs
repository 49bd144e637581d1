using Editor.Domain.CommEnum;
using Editor.Domain.Common.Download;
using System;
using System.Threading;

namespace Editor.Domain.Common
{
    /// <summary>
    /// One background task of an account: its worker runs on a background thread with the
    /// arguments given to Start, reports progress and messages, polls IsCancel, and ends with
    /// Complate, which raises CompleteEvent.
    /// </summary>
    public class TaskCommand
    {
        public delegate void WorkEventHandler(TaskCommand aCommand, object[] aArgs);

        public delegate void CompleteEventHandler(TaskCommand aCommand, bool? aResult, string aMessage, object aTag);

        public delegate void ProgressChangedEventHandler(TaskCommand aCommand, int aCurrent, int aTotal);

        public delegate void MessageEventHandler(TaskCommand aCommand, DownloadReportDetailItemModel aItem);

        public event CompleteEventHandler CompleteEvent;

        public event ProgressChangedEventHandler ProgressChanged;

        public event MessageEventHandler MessageReported;

        private readonly WorkEventHandler mWorkFun;
        private volatile bool mIsCancel;
        private volatile bool mIsComplate;
        private int mStarted;

        /// <summary>
        /// aTaskType, the kind its callers name, is not read by anything that runs or shows the task.
        /// </summary>
        public TaskCommand(DBKey aKey, string aTaskName, WorkEventHandler aWorkFun, ETaskType aTaskType, bool? aIsAutoClose)
        {
            Key = aKey;
            TaskName = aTaskName;
            mWorkFun = aWorkFun;
            IsAutoClose = aIsAutoClose;
        }

        #region 属性
        public DBKey Key { get; private set; }

        public string TaskName { get; private set; }

        /// <summary>
        /// Whether the progress window closes by itself when the task completes.
        /// </summary>
        public bool? IsAutoClose { get; private set; }

        public bool IsCancel
        {
            get { return mIsCancel; }
        }

        public bool IsComplate
        {
            get { return mIsComplate; }
        }

        /// <summary>
        /// Last progress reported: Current of Total.
        /// </summary>
        public int Current { get; private set; }

        public int Total { get; private set; }
        #endregion

        #region 方法
        /// <summary>
        /// Runs the worker on a background thread with aArgs, once: a task already started is left
        /// running and a second Start does nothing. A worker that ends (or throws) without calling
        /// Complate is completed with a null result.
        /// </summary>
        public void Start(params object[] aArgs)
        {
            if (Interlocked.Exchange(ref mStarted, 1) == 1)
            {
                return;
            }
            new Thread(() =>
            {
                try
                {
                    mWorkFun(this, aArgs);
                }
                catch (Exception ex)
                {
                    LogHelper.Print.Error(ex);
                }
                finally
                {
                    if (!mIsComplate)
                    {
                        Complate(null, null, null, 0);
                    }
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Asks the worker to stop; it completes when it next sees IsCancel.
        /// </summary>
        public void Cancel()
        {
            mIsCancel = true;
        }

        /// <summary>
        /// Ends the task: CompleteEvent gets the outcome, the message and aTag; aCode is not read.
        /// </summary>
        public void Complate(bool? aResult, object aTag, string aMessage, int aCode)
        {
            mIsComplate = true;
            CompleteEvent?.Invoke(this, aResult, aMessage, aTag);
        }

        public void ReportProgress(int aCurrent, int aTotal)
        {
            Current = aCurrent;
            Total = aTotal;
            ProgressChanged?.Invoke(this, aCurrent, aTotal);
        }

        public void ReportMessage(DownloadReportDetailItemModel aItem)
        {
            MessageReported?.Invoke(this, aItem);
        }
        #endregion
    }
}
