// Stand-in for the maker's Pro.Common.Log logger: one log4net logger per name, printed through
// Print (log4net's ILog: Error(object), Error(object, Exception), Info, Debug ...).
using System;
using System.IO;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Core;
using log4net.Layout;
using log4net.Repository;

namespace Pro.Common.Log
{
    /// <summary>
    /// Lowest level that is written.
    /// </summary>
    public enum LogLevel
    {
        Debug,
        Info,
        Warn,
        Error,
        Off
    }

    public class MyLogParent
    {
        public static LogLevel DefaultLogLevel = LogLevel.Info;

        /// <summary>
        /// The log4net logger; Print.Error(ex) writes the exception with its stack.
        /// </summary>
        public ILog Print { get; private set; }

        /// <summary>
        /// A log4net repository nobody configured (the host may configure it first) writes to
        /// Log\&lt;aAssemblyName&gt;.log under the application folder.
        /// </summary>
        public MyLogParent(LogLevel aLevel, string aAssemblyName)
        {
            ILoggerRepository repository = LogManager.GetRepository(typeof(MyLogParent).Assembly);
            if (!repository.Configured)
            {
                FileAppender appender = new FileAppender
                {
                    File = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", aAssemblyName + ".log"),
                    AppendToFile = true,
                    Layout = new PatternLayout("%date [%thread] %-5level %logger - %message%newline%exception")
                };
                appender.ActivateOptions();
                BasicConfigurator.Configure(repository, appender);
            }
            Print = LogManager.GetLogger(typeof(MyLogParent).Assembly, aAssemblyName);
            ((log4net.Repository.Hierarchy.Logger)Print.Logger).Level = ToLevel(aLevel);
        }

        private static Level ToLevel(LogLevel aLevel)
        {
            switch (aLevel)
            {
                case LogLevel.Debug: return Level.Debug;
                case LogLevel.Info: return Level.Info;
                case LogLevel.Warn: return Level.Warn;
                case LogLevel.Error: return Level.Error;
                default: return Level.Off;
            }
        }
    }
}
