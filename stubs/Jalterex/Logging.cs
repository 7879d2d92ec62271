// Stand-in for the maker's library Jalterex.Logging: ILog and LogManager, handing on to log4net.
using System;
using log4net.Appender;
using log4net.Layout;

namespace Jalterex.Logging
{
    public interface ILog
    {
        bool IsDebugEnabled { get; }
        bool IsInfoEnabled { get; }
        bool IsWarnEnabled { get; }
        bool IsErrorEnabled { get; }
        bool IsFatalEnabled { get; }
        void Info(object message);
        void InfoFormat(string format, params object[] args);
        void DebugFormat(string format, params object[] args);
        void Warn(object message, Exception exception);
        void WarnFormat(string format, params object[] args);
        void Error(object message, Exception exception);
        void ErrorFormat(string format, params object[] args);
        void Fatal(object message);
        void Fatal(object message, Exception exception);
    }

    public static class LogManager
    {
        /// <summary>Writes every level to FM5XXXConfigurator.log in the user's application data folder.</summary>
        public static void Configure()
        {
            var layout = new PatternLayout("%date [%thread] %-5level %logger - %message%newline");
            layout.ActivateOptions();
            var appender = new FileAppender
            {
                File = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "FM5XXXConfigurator.log"),
                AppendToFile = true,
                Layout = layout
            };
            appender.ActivateOptions();
            log4net.Config.BasicConfigurator.Configure(appender);
        }

        public static ILog GetLogger(string name) => new Log(log4net.LogManager.GetLogger(typeof(LogManager).Assembly, name));

        public static ILog GetLogger(Type type) => new Log(log4net.LogManager.GetLogger(type));

        private sealed class Log : ILog
        {
            private readonly log4net.ILog _log;

            public Log(log4net.ILog log) { _log = log; }

            public bool IsDebugEnabled => _log.IsDebugEnabled;
            public bool IsInfoEnabled => _log.IsInfoEnabled;
            public bool IsWarnEnabled => _log.IsWarnEnabled;
            public bool IsErrorEnabled => _log.IsErrorEnabled;
            public bool IsFatalEnabled => _log.IsFatalEnabled;
            public void Info(object message) => _log.Info(message);
            public void InfoFormat(string format, params object[] args) => _log.InfoFormat(format, args);
            public void DebugFormat(string format, params object[] args) => _log.DebugFormat(format, args);
            public void Warn(object message, Exception exception) => _log.Warn(message, exception);
            public void WarnFormat(string format, params object[] args) => _log.WarnFormat(format, args);
            public void Error(object message, Exception exception) => _log.Error(message, exception);
            public void ErrorFormat(string format, params object[] args) => _log.ErrorFormat(format, args);
            public void Fatal(object message) => _log.Fatal(message);
            public void Fatal(object message, Exception exception) => _log.Fatal(message, exception);
        }
    }
}
