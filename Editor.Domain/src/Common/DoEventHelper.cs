/*
 * Lets pending dispatcher work on the calling thread run before returning. DoEventPro pushes a
 * nested DispatcherFrame and queues ExitFrame at Background priority, so the frame ends only after
 * queued items of higher priority, such as input and rendering, have been handled.
 */
using System.Windows.Threading;

namespace Editor.Domain.Common
{
    /// <summary>
    /// 界面刷新
    /// </summary>
    public class DoEventHelper
    {
        /// <summary>
        /// 界面刷新（普通）
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DoEventPro()
        {
            System.Threading.Thread.Sleep(1);
            DispatcherFrame df = new DispatcherFrame();
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, new DispatcherOperationCallback(ExitFrame), df);
            // PushFrame blocks here until ExitFrame sets Continue to false on this same frame
            // object.
            Dispatcher.PushFrame(df);
        }
        /// <summary>
        /// 界面刷新（简易）
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DoEvent()
        {
        }
        
        /// <summary>
        /// ExitFrame
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static object ExitFrame(object frame)
        {
            ((DispatcherFrame)frame).Continue = false;
            return null;
        }
    }
}
