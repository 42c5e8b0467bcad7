/*
 * Holds one server's update details (versions, download URLs, launcher and framework versions as
 * System.Version) and renders them as a single log line through ToString, showing the password
 * only as a mask.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using System;

namespace Com.Torsatra.ServiceManager.AutoUpdater
{
    public class ServerClientUpdateInfo
    {
        /// <summary>
        /// Placeholders 0 to 10 match the ToString arguments by position; Password prints literal
        /// asterisks and takes no argument, so adding a property means adding both a placeholder
        /// and an argument in the same position.
        /// </summary>
        private const string FORMAT_STRING = "ApplicationVersion: {0}, ComponentsVersion: {1}, ApplicationBranch: {2}, Description: {3}, Password: *****, "
                                           + "UrlApplicationUpdateFile: {4}, UrlComponentsUpdateFile: {5}, AppLauncherVersion: {6}, AppLauncherUrl: {7}, "
                                           + "FrameworkRuntime: {8}, FrameworkVersion: {9}, Server: {10}";

        public ServerConnect Server { get; set; }

        public string ApplicationVersion { get; set; }

        public string ComponentsVersion { get; set; }

        public string ApplicationBranch { get; set; }

        public string Description { get; set; }

        public string UrlApplicationUpdateFile { get; set; }

        public string UrlComponentsUpdateFile { get; set; }

        public string AppLauncherUrl { get; set; }

        public Version AppLauncherVersion { get; set; }

        public Version FrameworkVersion { get; set; }

        public Version FrameworkRuntime { get; set; }

        public override string ToString()
        {
            // Null properties come out as empty text, and the Server and Version values appear
            // through their own ToString.
            return string.Format(FORMAT_STRING, ApplicationVersion, ComponentsVersion, ApplicationBranch, Description, UrlApplicationUpdateFile, UrlComponentsUpdateFile, AppLauncherVersion, AppLauncherUrl, FrameworkRuntime, FrameworkVersion, Server);
        }
    }
}
