/*
 * Keeps one PreferencesContainer per server, so several servers can share the same file paths
 * without sharing cached data. GetPreferences is the only method that creates a server's
 * container. SavePreferences, UpdatePreferences and ClearPreferences index the dictionary directly
 * and throw KeyNotFoundException until a load has run for that server. Clearing or deleting by
 * server drops only the cache and never touches files.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Logging;

namespace Com.Torsatra.ServiceManager.ReportsBase.Preferences
{
    internal class ServerPreferencesContainer<T>
    {
        private readonly Dictionary<IServer, PreferencesContainer<T>> preferencesContainerDictionary = new Dictionary<IServer, PreferencesContainer<T>>();

        public void SaveAllPreferences()
        {
            // Nothing has been loaded yet, so there is nothing to write.
            if (preferencesContainerDictionary.Count == 0)
                return;

            foreach (PreferencesContainer<T> container in preferencesContainerDictionary.Values)
                container.SaveAllPreferences();
        }

        public void SavePreferences(IServer server, string file, IDictionary<string, T> data)
		{
            preferencesContainerDictionary[server].SavePreferences(file, data);
		}

        public void UpdatePreferences(IServer server, string file, string key, T obj)
        {
			preferencesContainerDictionary[server].UpdatePreferences(file, key, obj);
		}

        public void ClearPreferences(IServer server, string file, string key)
		{
			preferencesContainerDictionary[server].ClearPreferences(file, key);
		}

        /// <summary>
        /// Drops every cached file of the server, not just this one, and then reads this file again
        /// from disk.
        /// </summary>
        public IDictionary<string, T> ReloadPreferences(IServer server, string filename)
		{
            ClearCachedPreferences(server);
			return GetPreferences(filename, server);
		}

        public void ClearCachedPreferences(IServer server)
        {
            if (preferencesContainerDictionary.ContainsKey(server))
                preferencesContainerDictionary.Remove(server);
        }

        public void DeletePreferences(IServer server)
        {
			ClearCachedPreferences(server);
		}

		/// <summary>
		/// Does nothing if this server has not been loaded.
		/// </summary>
		public void DeletePreferences(IServer server, string file)
        {
            if (preferencesContainerDictionary.ContainsKey(server))
                preferencesContainerDictionary[server].DeletePreferences(file);
        }

        /// <summary>
        /// A newly created container stays registered even when the file load fails. The bare throw
        /// keeps the original stack trace after logging.
        /// </summary>
        public IDictionary<string, T> GetPreferences(string file, IServer server)
		{
			try
			{
                PreferencesContainer<T> prefsContainer;
				if (preferencesContainerDictionary.ContainsKey(server))
				{					
                    prefsContainer = preferencesContainerDictionary[server];
				}
				else
				{
                    prefsContainer = new PreferencesContainer<T>();
                    preferencesContainerDictionary.Add(server, prefsContainer);
				}
                return prefsContainer.GetPreferences(file, server);
			}
			catch (Exception ex)
			{
				Logger.Instance.GetLog(AppConstants.LogName_Main).error($"GetPreferences : {file}", ex);
				throw;
			}
		}
	}
}
