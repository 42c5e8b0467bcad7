/*
 * Singleton facade that loads, clears and removes a server's dictionaries by delegating to
 * AllDictionaries. Loading passes the container's GUID dictionary records to that server's
 * ServerDictionaries and returns the string collection that SetItems produces.
 */
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Common.Dictionaries
{
    public class DictionaryLoader
    {
        private static readonly object mutex = new object();

        private static DictionaryLoader instance;

        public static DictionaryLoader Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (mutex)
                    {
                        if (instance == null)
                        {
                            instance = new DictionaryLoader();
                        }
                    }
                }

                return instance;
            }
        }

        private DictionaryLoader()
        {
        }

        public ICollection<string> LoadAllDictionaries(IServer server, ServerDictionariesContainer serverDictionariesContainer)
        {
            // AllDictionaries locks only the cache lookup and not SetItems, so this lock on the
            // singleton serializes loads across all servers.
            lock (this)
            {
                return AllDictionaries.Instance.GetDictionaries(server).SetItems(serverDictionariesContainer.GuidServerDictionaryRecords);
            }
        }

        public void ClearAllDictionaries(IServer server)
        {
            // Drops the server's cache entirely; the next load starts from a new cache.
            AllDictionaries.Instance.ClearAllDictionaries(server);
        }

        /// <summary>
        /// For a server with no cache, GetDictionaries first creates an empty one and the removal
        /// then runs on it.
        /// </summary>
        public void RemoveDictionary(IServer server, string dictionaryId)
        {
            ServerDictionaries serverDictionaries = AllDictionaries.Instance.GetDictionaries(server);
            if (serverDictionaries != null)
            {
                serverDictionaries.RemoveDictionary(dictionaryId);
            }
        }
    }
}
