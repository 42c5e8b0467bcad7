/*
 * Singleton holding the ServerConnect list, with lookup by name, by business object and by login
 * state; lazy creation locks a static mutex separate from the list's own lock.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.CommManagers
{
    /// <summary>
    /// Process-wide list of configured servers. Add, Remove and GetAllActiveServers lock the list;
    /// other access is expected from one thread.
    /// </summary>
    public class ServerManager
    {
        private static ServerManager instance;

        public static ServerManager Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (mutex)
                    {
                        if (instance == null)
                        {
                            instance = new ServerManager();
                        }
                    }
                }
                return instance;
            }
        }

        private static readonly object mutex = new object();

        readonly List<ServerConnect> servers = new List<ServerConnect>();

        private ServerManager() { }

        /// <summary>
        /// Returns an array copy, so callers may enumerate while servers are added or removed.
        /// </summary>
        public IEnumerable<ServerConnect> Servers => servers.ToArray();

        public bool Contains(ServerConnect server)
        {
            return servers.Contains(server);
        }

        public void Add(ServerConnect server)
        {
            lock (servers)
            {
                servers.Add(server);
            }
        }

        public void Remove(ServerConnect server)
        {
            lock (servers)
            {
                servers.Remove(server);
            }
        }

        /// <summary>
        /// Builds a new list of servers whose Admin is set; the caller owns it and later changes to
        /// the manager don't touch it.
        /// </summary>
        public List<ServerConnect> GetAllActiveServers()
        {
            var result = new List<ServerConnect>();
            lock (servers)
            {
                foreach (var server in servers)
                {
                    if (server.IsAuthorized)
                    {
                        result.Add(server);
                    }
                        
                }
            }
            return result;
        }

        /// <summary>
        /// Names are compared with ==, so the match is exact and case-sensitive.
        /// </summary>
        public bool IsContainServerName(string serverName)
        {
            foreach (var server in servers)
            {
                if (server.ServerName == serverName)
                {
                    return true;
                }
            }
            return false;

        }

        public ServerConnect GetServer(object obj)
        {
            // A ServerConnect is returned as is; a BLBase yields its Server only when that is a
            // ServerConnect; anything else, null included, gives null.
            if (obj is ServerConnect)
                return (ServerConnect)obj;
            if (obj is BLBase)
                return ((BLBase)obj).Server as ServerConnect;
             return null;
        }

        public ServerConnect GetServer(string serverName)
        {
            foreach (var server in servers)
            {
                // The first server with exactly this name wins; with no match a TorsatraException
                // is thrown instead of returning null.
                if (server.ServerName == serverName)
                    return server;
            }

            throw new TorsatraException("Can't found server: " + serverName);
        }
    }
}
