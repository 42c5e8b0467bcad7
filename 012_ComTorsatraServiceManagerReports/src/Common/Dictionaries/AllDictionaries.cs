/*
 * Process-wide singleton that keeps one ServerDictionaries cache per server and hands out
 * dictionaries from it. Every access to the shared map happens under the same static lock, and a
 * server's cache is created on its first request. Clearing empties a server's cache and drops the
 * entry, so the next request for that server builds a fresh one.
 */
using System.Collections;
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Common.Dictionaries
{
    public class AllDictionaries : IDictionaryAccessor
    {
        private static readonly IDictionary<IServer, ServerDictionaries> dictionaries = new Dictionary<IServer, ServerDictionaries>();

        private static readonly object mutex = new object();

        /// <summary>
        /// volatile so the double-checked creation in Instance publishes a fully built object to
        /// other threads.
        /// </summary>
        private static volatile AllDictionaries instance;

        private AllDictionaries() { }

        public static AllDictionaries Instance
        {
            get
            {
                // The outer check skips the lock once the instance exists; the inner check stops
                // two threads that both saw null from creating two instances.
                if (instance == null)
                {
                    lock (mutex)
                    {
                        if (instance == null)
                        {
                            instance = new AllDictionaries();
                        }
                    }
                }

                return instance;
            }
        }

        public void ClearAllDictionaries(IServer server)
        {
            lock (mutex)
            {
                if (!dictionaries.ContainsKey(server))
                {
                    return;
                }

                // The cache is emptied before its entry is removed from the map.
                dictionaries[server].ClearAllDictionaries();
                dictionaries.Remove(server);
            }
        }

        public ServerDictionaries GetDictionaries(IServer server)
        {
            lock (mutex)
            {
                // Lazily creates the server's cache, so this method never returns null.
                if (!dictionaries.ContainsKey(server))
                {
                    dictionaries.Add(server, new ServerDictionaries(server));
                }

                return dictionaries[server];
            }
        }

        public GUIDDictionary GetDictionary(string dictionaryId, IServer server)
        {
            return GetDictionaries(server).GetDictionary(dictionaryId);
        }

        public IDictionary<T, V> GetDictionary<T, V>(string dictionaryId, IServer server)
        {
            return GetDictionaries(server).GetDictionary<T, V>(dictionaryId);
        }

        /// <summary>
        /// The non-generic interface method returns the simple dictionary form instead of the GUID
        /// dictionary.
        /// </summary>
        IDictionary IDictionaryAccessor.GetDictionary(string dictionaryId, IServer server)
        {
            return GetDictionaries(server).GetSimpleDictionary(dictionaryId);
        }
    }
}
