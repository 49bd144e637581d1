using Pro.Common.Log;

namespace Editor.Domain
{
    /// <summary>
    /// The editor's one logger (log4net, through Pro.Common.Log.MyLogParent).
    /// </summary>
    public class LogHelper
	{
		private static readonly string assemblyName;
		//初始化日志
		private static LogLevel logLevel;

		public static LogLevel GetLogLevel()
		{
			return logLevel;
		}

		public static void SetLogLevel(LogLevel o)
		{
			logLevel = o;
		}

		private static MyLogParent log;

		public static MyLogParent GetLog()
		{
			// The logger is created on first use with whatever level is set at that moment; a
			// later SetLogLevel does not change an already-built logger.
			if (log == null)
			{
				log = new MyLogParent(GetLogLevel(), assemblyName);
			}
			return log;
		}

		/// <summary>
		/// The logger's printer: Print.Error(ex), Print.Error("text", ex), Print.Error("text").
		/// </summary>
		public static log4net.ILog Print
		{
			get { return GetLog().Print; }
		}

		public static void SetLog(MyLogParent o)
		{
			log = o;
		}

		static LogHelper()
		{
			assemblyName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
			logLevel = MyLogParent.DefaultLogLevel;
		}
	}
}
