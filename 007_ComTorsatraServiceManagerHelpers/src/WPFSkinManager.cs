/*
 * Registers and applies DevExpress WPF themes. The singleton's constructor loads the application's
 * own theme assembly from the current version folder and registers it. In test mode, Init first
 * loads every theme DLL from a folder named in app settings, then touches Instance and applies the
 * default theme. ApplySkin sets the application-wide theme name. The extra theme names are kept in
 * a static list that callers receive as a copy.
 */
using Com.Torsatra.ServiceManager.Config;
using Com.Torsatra.ServiceManager.Config.Settings;
using DevExpress.Xpf.Core;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;

namespace Com.Torsatra.ServiceManager.Helpers
{
    public class WPFSkinManager
    {
        /// <summary>
        /// Key in appSettings whose value is a folder path relative to the application base
        /// directory.
        /// </summary>
        private const string SKINS_FOLDER_PATH = "skins_version_path";
        private const string DEVEXPRESS_XPF_THEMES = "DevExpress.Xpf.Themes.";
        private const string SM_SKIN_ASSEMBLY_NAME = "DevExpress.Xpf.Themes.SmTheme.v22.1";
        private const string SM_SKIN_NAME = "SmTheme";
        /// <summary>
        /// Set only by Init in test mode when the setting exists and the folder exists. It stays
        /// true even if that folder holds no theme DLLs.
        /// </summary>
        private static bool hasSkins = false;

        private static readonly List<string> registeredSkins = new List<string>();

        private static readonly object mutex = new object();

        private static WPFSkinManager instance;

        public static WPFSkinManager Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (mutex)
                    {
                        if (instance == null)
                        {
                            instance = new WPFSkinManager();
                        }
                    }
                }
                return instance;
            }
        }

        private WPFSkinManager()
        {
            try
            {
                RegisterSmSkin();
            }
            catch (Exception e)
            {
                // A load or registration failure is only logged; ApplySkin still selects the
                // "SmTheme" name afterwards.
                MessageHelper.LogGUIError(e);
            }
        }

        public static void Init()
        {
            if (ClientSettingsConfig.Instance.IsTestMode)
            {
                var skins_path = ConfigurationManager.AppSettings[SKINS_FOLDER_PATH];
                if (skins_path != null)
                {
                    var full_path = Path.Combine(StartupPath, skins_path);
                    if (Directory.Exists(full_path))
                    {
                        hasSkins = true;
                        RegisterSkins(full_path);
                    }
                }
            }
            Instance.ApplySkin();
        }

        private static string StartupPath
        {
            get
            {
                return AppDomain.CurrentDomain.BaseDirectory;
            }
        }

        private static string GetWpfSkinFullPath
        {
            get
            {
                return Path.Combine(StartupPath, AutoUpdaterConfig.Instance.CurrentAppVersionPath, SM_SKIN_ASSEMBLY_NAME + ".dll");
            }
        }

        private void RegisterSmSkin()
        {
            Assembly.LoadFrom(GetWpfSkinFullPath);
            // The theme is registered in the "Standard Themes" category under "SmTheme", with the
            // assembly's simple name as AssemblyName.
            Theme.RegisterTheme(new Theme(SM_SKIN_NAME, SM_SKIN_ASSEMBLY_NAME, "Standard Themes", null, null, null)
            {
                AssemblyName = SM_SKIN_ASSEMBLY_NAME
            });
        }

        public void ApplySkin(string skinName = null)
        {
            if (string.IsNullOrEmpty(skinName))
            {
                skinName = SM_SKIN_NAME;
            }
            ApplicationThemeHelper.ApplicationThemeName = skinName;
        }

        public List<string> GetRegisteredSkinsName()
        {
            // Returns a copy, so callers cannot change the internal list.
            return registeredSkins.ToList();
        }

        public bool HasSkins
        {
            get
            {
                return hasSkins;
            }
        }

        private static void RegisterSkins(string skinsFolderPath)
        {
            // Keeps only files whose full path contains "DevExpress.Xpf.Themes." and whose
            // extension is exactly ".dll"; the comparison is case-sensitive, so ".DLL" is skipped.
            var files = Directory.GetFiles(skinsFolderPath)
                           .Where(file => Path.GetExtension(file) == ".dll" && file.Contains(DEVEXPRESS_XPF_THEMES))
                           .ToArray();
            foreach (var file in files)
            {
                var assemblyRef = Assembly.LoadFile(file);
                // The file is loaded, then loaded again into the current domain by its full name;
                // that full name also becomes the theme's AssemblyName.
                AppDomain.CurrentDomain.Load(assemblyRef.FullName);
                var assemblyName = Path.GetFileNameWithoutExtension(file);
                // For example, "DevExpress.Xpf.Themes.Office2019Colorful.v22.1" becomes the theme
                // name "Office2019Colorful".
                var skinName = assemblyName.Replace(DEVEXPRESS_XPF_THEMES, "").Replace(".v22.1", "");
                var theme = new Theme(skinName, assemblyName, "Standard Themes", null, null, null)
                {
                    AssemblyName = assemblyRef.FullName
                };
                // A name that is already registered is not registered again, but it is still added
                // to the list.
                if (!Theme.Themes.Select(existing => existing.Name).Contains(theme.Name))
                {
                    Theme.RegisterTheme(theme);
                }
                registeredSkins.Add(theme.Name);
            }
        }
    }
}
