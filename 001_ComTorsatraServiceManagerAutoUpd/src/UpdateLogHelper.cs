/*
 * Writes error, warning and trace entries to the main application log, prefixing each message with
 * the type name and calling method. CallerMemberName fills the method name automatically, so
 * callers normally pass only message, type and, where relevant, the exception.
 */
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Logging;
using System;
using System.Runtime.CompilerServices;

namespace Com.Torsatra.ServiceManager.AutoUpdater
{
    internal static class UpdateLogHelper
    {
        public static void LogError(string message, Type type, Exception exception, [CallerMemberName]string method = null)
        {
            // This only fails when a caller passes an empty, whitespace or null method name
            // explicitly, since the compiler otherwise supplies the member name.
            if (string.IsNullOrWhiteSpace(method))
            {
                throw new ArgumentException("method cant be empty or null");
            }
            Logger.Instance.GetLog(AppConstants.LogName_Main).error(FormatMessage(method, message, type), exception);
        }

        public static void LogWarning(string message, Type type, Exception exception, [CallerMemberName]string method = null)
        {
            if (string.IsNullOrWhiteSpace(method))
            {
                throw new ArgumentException("method cant be empty or null");
            }
            Logger.Instance.GetLog(AppConstants.LogName_Main).warning(FormatMessage(method, message, type), exception);
        }

        public static void LogTrace(string message, Type type, [CallerMemberName]string method = null)
        {
            if (string.IsNullOrWhiteSpace(method))
            {
                throw new ArgumentException("method cant be empty or null");
            }
            Logger.Instance.GetLog(AppConstants.LogName_Main).trace(FormatMessage(method, message, type));
        }

        /// <summary>
        /// For type X, method CheckUpdate and message "done" this yields "X:CheckUpdate - done";
        /// type must not be null because its Name is read.
        /// </summary>
        private static string FormatMessage(string method, string message, Type type)
        {
            return type.Name + ":" + method + " - " + message;
        }
    }
}
