using System;
using System.Globalization;

namespace Com.Torsatra.ServiceManager.Logging.CommonLogging
{
    /// <summary>
    /// Level filter and line format shared by the logs; a derived log only says where a line goes.
    /// Levels rise with severity: trace 1, debug 2, warning 3, error 4. Level 0 lets every message
    /// through, 5 none.
    /// </summary>
    public abstract class BaseLog : ILog
    {
        public const int TRACE = 1;
        public const int DEBUG = 2;
        public const int WARNING = 3;
        public const int ERROR = 4;

        private const string TIME_FORMAT = "yyyy-MM-dd HH:mm:ss.fff";

        protected BaseLog(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public int Level { get; set; }

        public bool ShowStackTrace { get; set; }

        public void trace(string message)
        {
            Write(TRACE, "TRACE", message, null);
        }

        public void debug(string message)
        {
            Write(DEBUG, "DEBUG", message, null);
        }

        public void warning(string message)
        {
            Write(WARNING, "WARNING", message, null);
        }

        public void warning(string message, Exception e)
        {
            Write(WARNING, "WARNING", message, e);
        }

        public void error(string message)
        {
            Write(ERROR, "ERROR", message, null);
        }

        public void error(string message, Exception e)
        {
            Write(ERROR, "ERROR", message, e);
        }

        /// <summary>
        /// One entry: time, level, thread and message, then the exception on the following lines.
        /// </summary>
        private void Write(int level, string levelName, string message, Exception e)
        {
            if (level < Level)
                return;

            string line = DateTime.Now.ToString(TIME_FORMAT, CultureInfo.InvariantCulture) + " [" + levelName + "] ["
                          + System.Threading.Thread.CurrentThread.ManagedThreadId + "] " + message;
            if (e != null)
                line += Environment.NewLine + (ShowStackTrace ? e.ToString() : e.GetType().FullName + ": " + e.Message);

            WriteLine(line);
        }

        protected abstract void WriteLine(string line);

        public override string ToString()
        {
            return Name + " (level " + Level + ", stack trace " + (ShowStackTrace ? "on" : "off") + ")";
        }
    }
}
