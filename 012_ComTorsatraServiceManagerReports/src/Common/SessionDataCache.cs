/*
 * Process-wide store of session data and contest editor configs, keyed by server. One static lock
 * guards both the lazy creation of the single instance and every dictionary access, so calls from
 * different threads do not interleave. Each entry is added once, with the first value winning, and
 * stays until Remove drops both of a server's entries. Looking up a missing server throws
 * KeyNotFoundException. SessionContext reads session data from here, so that data must be added
 * first.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings;

namespace Com.Torsatra.ServiceManager.Reports.Common
{
    /// <summary>
    /// Cached from the server result of getSessionData
    /// </summary>
    class SessionDataCache
    {
        private static readonly object mutex = new object();
        private static SessionDataCache instance = null;

        private readonly IDictionary<IServer, BLSessionData> sessionDataDictionary = new Dictionary<IServer, BLSessionData>();
        private readonly IDictionary<IServer, ContestEditorConfig> contestEditorConfigDictionary = new Dictionary<IServer, ContestEditorConfig>();

        private SessionDataCache()
        {
        }

        /// <summary>
        /// Double-checked creation: the outer null test skips the lock once the instance exists,
        /// and the inner test stops two threads that both passed the outer test from creating two
        /// instances.
        /// </summary>
        public static SessionDataCache Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (mutex)
                    {
                        if (instance == null)
                        {
                            instance = new SessionDataCache();
                        }
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// A later call for a server that is already present is ignored, so replacing its data
        /// needs Remove first.
        /// </summary>
        public void AddSessionData(IServer server, BLSessionData sessionData)
        {
            lock (mutex)
            {
                if (!sessionDataDictionary.ContainsKey(server))
                {
                    sessionDataDictionary.Add(server, sessionData);
                }
            }
        }

        public void Remove(IServer server)
        {
            lock (mutex)
            {
                sessionDataDictionary.Remove(server);
                // ContainsContestEditorConfig takes the same lock again; this does not deadlock
                // because Monitor locks are re-entrant for the owning thread.
                if (ContainsContestEditorConfig(server))
                    contestEditorConfigDictionary.Remove(server);
            }
        }

        public BLSessionData this[IServer server]
        {
            get
            {
                // Reads take the lock and throw KeyNotFoundException for a server that was never
                // added or was removed.
                lock (mutex)
                {
                    return sessionDataDictionary[server];
                }
            }
        }

        /// <summary>
        /// Throws KeyNotFoundException for an unknown server, like the indexer.
        /// </summary>
        public IFormatProvider GetServerFormatProvider(IServer server)
        {
            lock (mutex)
            {
                return sessionDataDictionary[server].ServerFormatProvider;
            }
        }

        public bool ContainsServer(IServer server)
        {
            lock (mutex)
            {
                return sessionDataDictionary.ContainsKey(server);
            }
        }

        public void AddContestEditorConfig(IServer server, ContestEditorConfig config)
        {
            lock (mutex)
            {
                if (!ContainsContestEditorConfig(server))
                {
                    contestEditorConfigDictionary.Add(server, config);
                }
            }
        }

        public bool ContainsContestEditorConfig(IServer server)
        {
            lock (mutex)
            {
                return contestEditorConfigDictionary.ContainsKey(server);
            }
        }

        /// <summary>
        /// Throws KeyNotFoundException unless AddContestEditorConfig has run for this server;
        /// callers can check ContainsContestEditorConfig first.
        /// </summary>
        public ContestEditorConfig GetContestEditorConfig(IServer server)
        {
            lock (mutex)
            {
                return contestEditorConfigDictionary[server];
            }
        }
    }
}
