/*
 * Tracks the state of one server's update descriptor download and turns the downloaded bytes into
 * a ServerClientUpdateInfo. An instance starts in progress. SetData moves it to success when the
 * XML parses and to failed when it does not, and SetFailed marks a download error. VersionInfo is
 * set only by SetData and is null after a parse failure.
 */
using System;
using System.IO;
using Com.Torsatra.ServiceManager.CommManagers;
using System.Text;
using System.Xml.Serialization;
using Com.Torsatra.ServiceManager.Logging;

namespace Com.Torsatra.ServiceManager.AutoUpdater
{
    internal class LoadingServer
    {
        private readonly ServerConnect server;
        private LoadingServerStatus status;
        private ServerClientUpdateInfo versionInfo;

        /// <summary>
        /// Every new instance starts in progress, so LoadingServersManager.InProgress reports true
        /// until a result arrives.
        /// </summary>
        public LoadingServer(ServerConnect pServer)
        {
            server = pServer;
            status = LoadingServerStatus.progress;
        }

        public ServerConnect Server
        {
            get { return server; }
        }

        public bool InProgress
        {
            get { return status == LoadingServerStatus.progress; }
        }

        public bool IsSucceed
        {
            get { return status == LoadingServerStatus.success; }
        }

        public ServerClientUpdateInfo VersionInfo
        {
            get { return versionInfo; }
        }

        /// <summary>
        /// A parse failure leaves versionInfo null and the status failed, so GetLastVersion skips
        /// this server.
        /// </summary>
        public void SetData(byte[] data)
        {
            versionInfo = ParseUpdateInfo(data);
            if (versionInfo == null)
            {
                status = LoadingServerStatus.failed;
                return;
            }
            status = LoadingServerStatus.success;
        }

        public void SetFailed()
        {
            status = LoadingServerStatus.failed;
        }

        /// <summary>
        /// The bytes are decoded as ASCII before XML deserialization, so bytes above 127 become
        /// '?'. A deserialization error is logged and yields null.
        /// </summary>
        private ServerClientUpdateInfo ParseUpdateInfo(byte[] data)
        {
            UpdateLogHelper.LogTrace(
                $@"Ready to parse data from server : '{server.Url}'",
                GetType());

            ClientUpdateInfo updateInfo;
            try
            {
                StringReader reader = new StringReader(Encoding.ASCII.GetString(data));
                var serializer = new XmlSerializer(typeof(ClientUpdateInfo));
                updateInfo = (ClientUpdateInfo)serializer.Deserialize(reader);
            }
            catch (Exception exp)
            {
                UpdateLogHelper.LogError(
                    $@"Unable to deserialise update info from server '{server.Url}'",
                    GetType(), exp);
                return null;
            }

            // Launcher and framework versions are converted to Version here. The application and
            // component versions stay strings and are parsed later by their consumers.
            ServerClientUpdateInfo result = new ServerClientUpdateInfo
            {
                Server = server,
                UrlComponentsUpdateFile = updateInfo.ComponentsUrl,
                ComponentsVersion = updateInfo.ComponentsVersion,
                UrlApplicationUpdateFile = updateInfo.ApplicationUrl,
                ApplicationVersion = updateInfo.ApplicationVersion,
                ApplicationBranch = updateInfo.ApplicationBranch,
                AppLauncherVersion = GetVersion(updateInfo.AppLauncherVersion),
                AppLauncherUrl = updateInfo.AppLauncherUrl,
                FrameworkRuntime = GetVersion(updateInfo.FrameworkRuntime),
                FrameworkVersion = GetVersion(updateInfo.FrameworkVersion)
            };			

            UpdateLogHelper.LogTrace(
                $@"Parsed data for server : '{server.Url}'; serverInfo : {result}",
                GetType());
            return result;
        }
        /// <summary>
        /// Blank text gives null, which CheckVersion treats as "no version offered". A malformed
        /// value makes the Version constructor throw.
        /// </summary>
        private static Version GetVersion(string version)
        {
            if (string.IsNullOrWhiteSpace(version))
            {
                return null;
            }

            return new Version(version);
        }
    }
}
