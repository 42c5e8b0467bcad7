/*
 * Caches the preference dictionaries of one server, keyed by file path and then by item key. Reads
 * go to disk only when a file is not cached yet. Every save, update or clear writes the whole file
 * through PreferencesLoader at once. SaveAllPreferences rewrites every cached file.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.ReportsBase.Preferences
{
    internal class PreferencesContainer<T>
    {
        private readonly IDictionary<string, IDictionary<string, T>> preferencesDictionary;

        public PreferencesContainer()
        {
            preferencesDictionary = new Dictionary<string, IDictionary<string, T>>();
        }

        public void SaveAllPreferences()
        {
            foreach (var preferences in preferencesDictionary)
                PreferencesLoader.SaveObjectsToFile(preferences.Key, preferences.Value);
        }

        /// <summary>
        /// Only forgets the cached copy; the file on disk is left untouched.
        /// </summary>
        public void DeletePreferences(string file)
        {
            if (preferencesDictionary.ContainsKey(file))
                preferencesDictionary.Remove(file);
        }

        /// <summary>
        /// If the file was never loaded, a new dictionary holding only this key is cached and
        /// written, so any other entries already on disk are lost.
        /// </summary>
        public void UpdatePreferences(string file, string key, T obj)
        {
            IDictionary<string, T> prefs;
            if (preferencesDictionary.ContainsKey(file))
            {
                prefs = preferencesDictionary[file];
                prefs[key] = obj;
            }
            else
            {
                prefs = new Dictionary<string, T>();
                prefs.Add(key, obj);
            }
            SavePreferences(file, prefs);
        }

        public void ClearPreferences(string file, string key)
        {
            if (preferencesDictionary.ContainsKey(file))
            {
                IDictionary<string, T> prefs = preferencesDictionary[file];
                if (prefs.ContainsKey(key))
                {
                    prefs.Remove(key);
                    SavePreferences(file, prefs);
                }
            }
        }

        public void SavePreferences(string file, IDictionary<string, T> data)
        {
            // Dictionary does not implement ICloneable, so usually the caller's own instance is
            // cached and later changes to it show up here.
            if (data is ICloneable)
                data = (IDictionary<string, T>) ((ICloneable) data).Clone();
            preferencesDictionary[file] = data;

            PreferencesLoader.SaveObjectsToFile(file, data);
        }

        /// <summary>
        /// A null result, for a missing or empty file, is not cached, so the next call reads the
        /// disk again.
        /// </summary>
        public IDictionary<string, T> GetPreferences(string file, IServer server)
        {
            if (preferencesDictionary.ContainsKey(file))
                return preferencesDictionary[file];

            IDictionary<string, T> prefs = PreferencesLoader.LoadObjectsFromFile<T>(file, server);
            if (prefs != null)
                preferencesDictionary.Add(file, prefs);
            return prefs;
        }
    }
}
