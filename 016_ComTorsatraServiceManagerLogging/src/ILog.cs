using System;

namespace Com.Torsatra.ServiceManager.Logging
{
    /// <summary>
    /// A named log. A message is written only when its level is at or above Level; with
    /// ShowStackTrace an exception is written with its stack trace, otherwise by type and message.
    /// </summary>
    public interface ILog
    {
        string Name { get; }

        int Level { get; set; }

        bool ShowStackTrace { get; set; }

        void trace(string message);

        void debug(string message);

        void warning(string message);

        void warning(string message, Exception e);

        void error(string message);

        void error(string message, Exception e);
    }
}
