/*
 * Starts a process for a URL or path on a thread-pool thread, so the caller does not wait on the
 * launch, and launch failures are logged instead of thrown.
 */
using System;
using System.Diagnostics;
using System.Threading;


namespace Editor.Domain.Common
{
    public class ProcessHelper
    {
        public static void ProcessExplorer(string aUrl)
        {
            // Null or empty input does nothing.
            if (!string.IsNullOrEmpty(aUrl))
            {
                ThreadPool.QueueUserWorkItem((o) =>
                    {
                        try
                        {
                            Process.Start(aUrl);
                        }
                        catch (Exception ex)
                        {
                            LogHelper.Print.Error("打开浏览器出错",ex);
                        }
                    });
            }
        }
    }
}
