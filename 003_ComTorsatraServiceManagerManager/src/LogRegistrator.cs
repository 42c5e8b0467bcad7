/*
 * Rebuilds the logger's file logs from the configured log settings: for each setting it removes
 * any log registered under that name, then registers a new file log in the application's base
 * directory with the configured level and stack-trace flag.
 */
using System;
using System.IO;
using Com.Torsatra.ServiceManager.Logging;
using Com.Torsatra.ServiceManager.Logging.Logs;
using Com.Torsatra.ServiceManager.Config.Settings.Logs;
using Com.Torsatra.ServiceManager.Config;

namespace Com.Torsatra.ServiceManager.Managers
{
    public static class LogRegistrator
    {
        public static void Register() {
            var logger = Logger.Instance;
            foreach(LogSetting logInfo in LogsConfig.Instance.LogInfos) {
                string logName = logInfo.Name;
                logger.UnRegisterLog(logName);
                string directory = AppDomain.CurrentDomain.BaseDirectory;
                // BaseDirectory does not always end with a separator, so the file name is
                // combined with it.
                ILog log = new FileLog(logName, Path.Combine(directory, logInfo.FileName));
                log.Level = logInfo.Level;
                log.ShowStackTrace = logInfo.ShowStacktrace;
                logger.RegisterLog(log);
            }
            // Status is printed once, after every configured log has been registered.
            logger.PrintStatus();
        }
    }
}
