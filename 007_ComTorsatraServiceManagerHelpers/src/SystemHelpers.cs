/*
 * Opens a URL through the operating system's shell after tracing it to the main log.
 */
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Logging;
using System.Diagnostics;

namespace Com.Torsatra.ServiceManager.Helpers
{
    public static class SystemHelpers
    {
        public static void OpenUrl(string url)
        {
            Logger.Instance.GetLog(AppConstants.LogName_Main).trace("Try to open url: " + url);
            Process.Start(url, null);
        }
    }
}
