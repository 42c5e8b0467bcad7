/*
 * Registers the program's logs, then writes to the main and RPC logs a trace line, a debug line
 * and an error line with an exception, each tagged with a fresh GUID. It then reads the file named
 * in that log's settings. Trace and debug lines must be present exactly when the configured level
 * is at or below theirs. The error text and exception message must always appear. The test
 * method's name, which only a stack trace carries, must appear exactly when ShowStacktrace is set.
 */
using System;
using System.IO;
using System.Linq;
using Com.Torsatra.ServiceManager.Config.Settings.Logs;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Logging;
using Com.Torsatra.ServiceManager.Logging.CommonLogging;
using Com.Torsatra.ServiceManager.Managers;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests
{
    public class LogTests
    {
        [Fact]
        public void RegisteredLogsWriteToTheirFilesAtTheirLevels()
        {
            LogRegistrator.Register();

            foreach (string name in new[] { AppConstants.LogName_Main, AppConstants.LogName_RPC })
            {
                LogSetting setting = LogsConfig.Instance.LogInfos.Single(l => l.Name == name);
                string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, setting.FileName);
                ILog log = Logger.Instance.GetLog(name);
                // The GUID keeps lines written by earlier runs into the same file from matching.
                string id = Guid.NewGuid().ToString("N");

                log.trace("trace " + id);
                log.debug("debug " + id);
                try
                {
                    // Throwing and catching gives the exception a stack trace that contains this
                    // method's name.
                    throw new InvalidOperationException("failure " + id);
                }
                catch (InvalidOperationException e)
                {
                    log.error("error " + id, e);
                }

                string text = File.ReadAllText(file);
                // Comparing two booleans checks both ways: the line appears when the level allows
                // it and is absent when it does not.
                Assert.Equal(setting.Level <= BaseLog.TRACE, text.Contains("trace " + id));
                Assert.Equal(setting.Level <= BaseLog.DEBUG, text.Contains("debug " + id));
                Assert.Contains("error " + id, text);
                Assert.Contains("failure " + id, text);
                Assert.Equal(setting.ShowStacktrace, text.Contains(nameof(RegisteredLogsWriteToTheirFilesAtTheirLevels)));
            }
        }
    }
}
