/*
 * Runs actions on a WPF dispatcher thread, using the control's dispatcher or, when the control is
 * null, the application's. The OnCheck variants run the action at once if already on that thread,
 * and otherwise queue it or wait for it. BeginInvoke and Invoke always go through the dispatcher.
 * Exceptions on the calling path are caught and logged, but an action queued with BeginInvoke
 * fails later on the dispatcher, outside these catch blocks.
 */
using System;
using System.Windows;
using System.Windows.Threading;

namespace Editor.Domain.Common
{
    public class InvokeHelper
    {
        #region InvokeOnCheck
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void BeginInvokeOnCheck(DispatcherObject control, Action action, DispatcherPriority aPriority = DispatcherPriority.Background)
        {
            try
            {
                if (control != null)
                {
                    // CheckAccess is true on the dispatcher's own thread, where the action runs
                    // synchronously before this method returns. From other threads it is queued,
                    // and this method returns before it runs.
                    if (control.Dispatcher.CheckAccess())
                    {
                        action.Invoke();
                    }
                    else
                    {
                        control.Dispatcher.BeginInvoke(action);
                    }
                }
                else
                {
                    if (Application.Current != null)
                    {
                        if (Application.Current.Dispatcher.CheckAccess())
                        {
                            action.Invoke();
                        }
                        else
                        {
                            Application.Current.Dispatcher.BeginInvoke(action);
                        }
                    }
                    else
                    {
                        // With neither a control nor a running Application, the action still runs
                        // inline on the calling thread.
                        action.Invoke();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void InvokeOnCheck(DispatcherObject control, Action action, DispatcherPriority aPriority = DispatcherPriority.Normal)
        {
            try
            {
                if (control != null)
                {
                    if (control.Dispatcher.CheckAccess())
                    {
                        action.Invoke();
                    }
                    else
                    {
                        // Invoke blocks the calling thread until the UI thread has run the action,
                        // so calling this from a thread that the UI thread is itself waiting on
                        // would deadlock.
                        control.Dispatcher.Invoke(action);
                    }
                }
                else
                {
                    // Unlike BeginInvokeOnCheck, with no control and no Application the action is
                    // not run at all.
                    if (Application.Current != null)
                    {
                        if (Application.Current.Dispatcher.CheckAccess())
                        {
                            action.Invoke();
                        }
                        else
                        {
                            Application.Current.Dispatcher.Invoke(action);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }
        #endregion

        #region InvokeAsync
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void BeginInvoke(DispatcherObject control, Action action, DispatcherPriority aPriority = DispatcherPriority.Background)
        {
            try
            {
                if (control != null)
                {
                    // The action is always queued, even from the UI thread itself, so it runs
                    // after this call returns and the current work finishes.
                    control.Dispatcher.BeginInvoke(action);
                }
                else
                {
                    // Without a control or an Application, nothing is queued.
                    if (Application.Current != null)
                    {
                        Application.Current.Dispatcher.BeginInvoke(action);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Invoke(DispatcherObject control, Action action, DispatcherPriority aPriority = DispatcherPriority.Normal)
        {
            try
            {
                if (control != null)
                {
                    // Waits for the action to finish; any exception the action throws comes back
                    // through Invoke and is logged here.
                    control.Dispatcher.Invoke(action);
                }
                else
                {
                    if (Application.Current != null)
                    {
                        Application.Current.Dispatcher.Invoke(action);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }
        #endregion
    }
}
