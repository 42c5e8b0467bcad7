using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Logging.CommonLogging;

namespace Com.Torsatra.ServiceManager.Logging
{
    /// <summary>
    /// Process-wide registry of logs by name. A name with no registered log gets a log that
    /// writes nothing, so code may log before (or without) registration.
    /// </summary>
    public class Logger
    {
        private static readonly object mutex = new object();
        private static volatile Logger instance;

        private readonly Dictionary<string, ILog> logs = new Dictionary<string, ILog>();

        public static Logger Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (mutex)
                    {
                        if (instance == null)
                            instance = new Logger();
                    }
                }

                return instance;
            }
        }

        private Logger()
        {
        }

        public ILog GetLog(string name)
        {
            lock (logs)
            {
                ILog log;
                return logs.TryGetValue(name, out log) ? log : new EmptyLog(name);
            }
        }

        public void RegisterLog(ILog log)
        {
            lock (logs)
            {
                logs[log.Name] = log;
            }
        }

        public void UnRegisterLog(string name)
        {
            lock (logs)
            {
                logs.Remove(name);
            }
        }

        /// <summary>
        /// Prints the registered logs, with their levels and files, to the trace listeners.
        /// </summary>
        public void PrintStatus()
        {
            lock (logs)
            {
                Trace.WriteLine("Logger: " + logs.Count + " log(s) registered");
                foreach (ILog log in logs.Values)
                    Trace.WriteLine("  " + log);
            }
        }

        /// <summary>
        /// Traces the entry of the calling method to the main log, as "File:Method - Start".
        /// </summary>
        public static void WriteStart([CallerFilePath] string file = null, [CallerMemberName] string method = null)
        {
            Instance.GetLog(AppConstants.LogName_Main).trace(Path.GetFileNameWithoutExtension(file) + ":" + method + " - Start");
        }

        public static void WriteEnd([CallerFilePath] string file = null, [CallerMemberName] string method = null)
        {
            Instance.GetLog(AppConstants.LogName_Main).trace(Path.GetFileNameWithoutExtension(file) + ":" + method + " - End");
        }

        private class EmptyLog : BaseLog
        {
            internal EmptyLog(string name) : base(name)
            {
            }

            protected override void WriteLine(string line)
            {
            }
        }
    }
}
