// Stand-in for the host program's tracking (Privonex.Tracking): each event is written to the log.
using log4net;
using Privonex.Tracking.model;

namespace Privonex.Tracking.model
{
    public enum EModuleCode
    {
        账户编辑,
        IMenu_HelpCntent
    }

    public enum EDepth
    {
        基本,
        Depth_0,
        Depth_1
    }
}

namespace Privonex.Tracking
{
    public static class TrackingManager
    {
        private static readonly ILog mLog = LogManager.GetLogger(typeof(TrackingManager));

        /// <summary>
        /// Logs a click on aModule's element aCode.
        /// </summary>
        public static void Click(EModuleCode aModule, long aCode, string aLabel, EDepth aDepth, string aExtra)
        {
            mLog.InfoFormat("Click {0} {1} {2} {3} {4}", aModule, aCode, aLabel, aDepth, aExtra);
        }

        /// <summary>
        /// Logs that aModule's element aCode was shown.
        /// </summary>
        public static void Show(EModuleCode aModule, long aCode, string aLabel, EDepth aDepth, string aExtra)
        {
            mLog.InfoFormat("Show {0} {1} {2} {3} {4}", aModule, aCode, aLabel, aDepth, aExtra);
        }
    }
}
