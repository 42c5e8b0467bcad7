/*
 * Keeps one LoadingServer per server and chooses which successfully parsed descriptor to offer.
 * AutoUpdateManager registers servers with SetServer, reports outcomes through SetData or
 * ServerFailed, checks InProgress after each outcome, and calls GetLastVersion once nothing is
 * pending.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Config.Settings;
using Com.Torsatra.ServiceManager.CommManagers;
using System;
using Com.Torsatra.ServiceManager.Logging;

namespace Com.Torsatra.ServiceManager.AutoUpdater
{
    public class LoadingServersManager
    {
        /// <summary>
        /// Entries stay until Clear removes them or SetServer replaces them, so servers from
        /// earlier rounds still count in InProgress and GetLastVersion.
        /// </summary>
        private readonly IDictionary<IServer, LoadingServer> loadingServers = new
            Dictionary<IServer, LoadingServer>();

        public void SetServer(ServerConnect server)
        {
            var loadingServer = new LoadingServer(server);
            loadingServers[server] = loadingServer;
        }

        /// <summary>
        /// The server must have been registered with SetServer. Otherwise the dictionary indexer
        /// throws KeyNotFoundException.
        /// </summary>
        public void SetData(ServerConnect server, byte[] data)
        {
            var loadingServer = loadingServers[server];
            loadingServer.SetData(data);
        }

        public void ServerFailed(ServerConnect server)
        {
            LoadingServer loadingServer = loadingServers[server];
            loadingServer.SetFailed();
        }

        /// <summary>
        /// True if any entry is still pending. An empty dictionary gives false.
        /// </summary>
        public bool InProgress()
        {
            foreach (KeyValuePair<IServer, LoadingServer> pair in loadingServers)
            {
                if (pair.Value.InProgress)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Only successful entries are considered. If none succeeded, the result is null without
        /// applying the version rules.
        /// </summary>
        public ServerClientUpdateInfo GetLastVersion()
        {
            List<ServerClientUpdateInfo> versions = new List<ServerClientUpdateInfo>();
            foreach (KeyValuePair<IServer, LoadingServer> pair in loadingServers)
            {
                LoadingServer loadingServer = pair.Value;
                if (!loadingServer.IsSucceed)
                {
                    continue;
                }
                versions.Add(loadingServer.VersionInfo);
            }

            if (versions.Count == 0)
            {
                return null;
            }

            return CheckUpdateVersions(versions);
        }

        /// <summary>
        /// A descriptor qualifies if its branch differs from the current one or its version is
        /// higher, and the highest qualifying version wins, with ties kept at the first seen. For
        /// example, with current 2.1 on "main" and offers of 1.9 on "main", 2.0 on "beta" and 2.3
        /// on "main", 2.3 is chosen. A current major of 255 disables selection, and any unparsable
        /// version returns null for the whole set.
        /// </summary>
        private ServerClientUpdateInfo CheckUpdateVersions(IEnumerable<ServerClientUpdateInfo> updates)
        {
            Version current = new Version(AutoUpdaterConfig.Instance.CurrentAppVersion);

            if (current.Major == 255)
                return null;

            ServerClientUpdateInfo result = null;
            Version maxVersion = new Version();
            foreach (var update in updates)
            {
                try
                {
                    var ver = new Version(update.ApplicationVersion);
                    if ((update.ApplicationBranch != AutoUpdaterConfig.Instance.CurrentAppBranch) || (ver > current))
                    {
                        if (ver > maxVersion)
                        {
                            maxVersion = ver;
                            result = update;
                        }
                    }
                }
                catch (Exception ex)
                {
                    UpdateLogHelper.LogError(@"Unknown error", GetType(), ex);
                    return null;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns data only for a known server whose last result was a success.
        /// </summary>
        public ServerClientUpdateInfo GetUpdateInfo(IServer server)
        {
            if (loadingServers.ContainsKey(server))
            {
                LoadingServer loadingServer = loadingServers[server];
                if (loadingServer.IsSucceed)
                {
                    return loadingServer.VersionInfo;
                }
            }
            return null;
        }

        /// <summary>
        /// Removing a server that is not present does nothing.
        /// </summary>
        public void Clear(IServer server)
        {
            if (loadingServers.ContainsKey(server))
            {
                loadingServers.Remove(server);
            }
        }
    }
}
