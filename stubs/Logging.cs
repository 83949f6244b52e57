// Stand-in for the maker's logging library (valreza.AF.Common.Logging): every call is handed on to
// the NuGet package log4net.
using System;
using System.IO;

namespace valreza.AF.Common.Logging {
    public interface ILog {
        void Info(object message);
        void Error(object message);
        void Error(object message, Exception exception);
        void Fatal(object message);
        void Fatal(object message, Exception exception);
    }

    public static class LogManager {
        public static ILog GetLogger(Type type) => new Log4NetLog(log4net.LogManager.GetLogger(type));

        private class Log4NetLog : ILog {
            private readonly log4net.ILog _log;

            public Log4NetLog(log4net.ILog log) => _log = log;

            public void Info(object message) => _log.Info(message);
            public void Error(object message) => _log.Error(message);
            public void Error(object message, Exception exception) => _log.Error(message, exception);
            public void Fatal(object message) => _log.Fatal(message);
            public void Fatal(object message, Exception exception) => _log.Fatal(message, exception);
        }
    }

    public static class LogHelper {
        /// <summary>
        /// Configures log4net from the named file in the program's folder.
        /// </summary>
        public static void InitLogger(string fileName) {
            var configFile = new FileInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName));
            log4net.Config.XmlConfigurator.Configure(log4net.LogManager.GetRepository(typeof(LogHelper).Assembly), configFile);
        }
    }
}
