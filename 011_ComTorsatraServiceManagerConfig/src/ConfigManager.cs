/*
 * Process-wide registry of config files keyed by full path, created lazily on first use.
 * Construction resolves the preference folder from the application's appSettings and copies a
 * default main config there if none exists. It then starts a background thread that, every ten
 * seconds, snapshots the registered files under the dictionary lock. It asks each file to check
 * its write time outside that lock, so a slow reload does not block registration.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Threading;
using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.Config
{
    public class ConfigManager
    {
        /// <summary>
        /// volatile makes the fully built manager visible to threads that skip the lock in the
        /// double-checked read below.
        /// </summary>
        private static volatile ConfigManager instance;

        public static ConfigManager Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (mutex)
                    {
                        if (instance == null)
                            instance = new ConfigManager();
                    }
                }

                return instance;
            }
        }

        public string RootDir { get; } = string.Empty;

        private readonly Dictionary<string, ConfigFile> configFiles;
        private readonly FileChangeChecker changeChecker;
        private readonly Thread checkerThread;

        private class FileChangeChecker
        {
            private readonly IReadOnlyDictionary<string, ConfigFile> configFiles;

            internal FileChangeChecker(IReadOnlyDictionary<string, ConfigFile> configFiles)
            {
                this.configFiles = configFiles;
            }

            /// <summary>
            /// Never returns; IsBackground on its thread keeps it from holding the process open.
            /// </summary>
            public void Run()
            {
                while (true)
                {
                    Thread.Sleep(10 * 1000);
                    List<KeyValuePair<string, ConfigFile>> snapshot;
                    lock (configFiles)
                    {
                        snapshot = new List<KeyValuePair<string, ConfigFile>>(configFiles);
                    }

                    foreach (KeyValuePair<string, ConfigFile> file in snapshot)
                    {
                        file.Value.CheckLastWriteTime();
                    }
                }
            }
        }

        private ConfigManager()
        {
            configFiles = new Dictionary<string, ConfigFile>();
            RootDir = GetPreferenceFolder();
            CheckMainPreferenceFile();

            changeChecker = new FileChangeChecker(configFiles);
            checkerThread = new Thread(changeChecker.Run)
            {
                IsBackground = true
            };
            checkerThread.Start();
        }

        /// <summary>
        /// Takes the manager lock first, the same lock BaseConfig holds while it looks up and
        /// registers a file. Throws ConfigException when the name is already present.
        /// </summary>
        public void RegisterFile(ConfigFile file)
        {
            lock (instance)
            {
                if (GetConfigFile(file.FileName) != null)
                    throw new ConfigException("You must unregister the file first");

                lock (configFiles)
                {
                    configFiles.Add(file.FileName, file);
                }
            }
        }

        public ConfigFile GetConfigFile(string filename)
        {
            if (!configFiles.ContainsKey(filename))
                return null;

            return configFiles[filename];
        }

        private string CheckMainPreferenceFile()
        {
            string file = Path.Combine(RootDir, AppConstants.MainConfigName);
            if (!File.Exists(file))
            {
                // The source name is "default." followed by the main config name, resolved against
                // the process working directory. The copy happens only when the target is missing.
                File.Copy("default." + AppConstants.MainConfigName, file);
            }

            return file;
        }

        public static string PrefManufacturerDir => GetSettings(AppConstants.PrefManufacturerDir);

        public static string PrefApplicationDir => GetSettings(AppConstants.PrefApplicationDir);

        /// <summary>
        /// Builds ApplicationData\[manufacturer\]application and creates it if needed. With
        /// "Vendor" and "App" the result is ApplicationData\Vendor\App. A blank manufacturer gives
        /// ApplicationData\App, and a blank application name throws.
        /// </summary>
        public static string GetPreferenceFolder(string prefManufacturerDir, string prefApplicationDir)
        {
            if (string.IsNullOrWhiteSpace(prefApplicationDir))
                throw new ConfigException("prefApplicationDir cant be empty");

            string dirs = string.IsNullOrWhiteSpace(prefManufacturerDir)
                ? prefApplicationDir
                : Path.Combine(prefManufacturerDir, prefApplicationDir);
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), dirs);
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }

            return dir;
        }

        private static string GetPreferenceFolder()
        {
            return GetPreferenceFolder(PrefManufacturerDir, PrefApplicationDir);
        }

        private static string GetSettings(string param)
        {
            // Reads the cached appSettings of the running application; a missing key gives null.
            string value = ConfigurationManager.AppSettings[param];
            return value;
        }

        private static readonly object mutex = new object();
    }
}
