/*
 * Exposes the auto-updater settings, which come from two places. Enable, Period, ConfirmLoad and
 * SessionTouchPeriod live under /main/autoupdater in the main XML file and follow the base class's
 * load, dirty flag and Save cycle. The version paths, version strings, branch and similar values
 * are appSettings keys in the application's own .config file. The framework versions are
 * attributes of its supportedRuntime element. These are read from disk on each get and written on
 * each set, without Save. UpdatePrivatePath copies three stored paths into the assembly probing
 * path.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;
using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.Config.Settings
{
    public class AutoUpdaterConfig : BaseChangeableConfig
    {
        private static volatile AutoUpdaterConfig instance;
        private const string ENABLE_STR = "enable";
        private const string PERIOD_STR = "period";
        private const string CONFIRM_LOAD_STR = "confirmload";
        private const string SESSION_TOUCH_PERIOD_STR = "sessiontouchperiod";
        private const string VERSION = "version";
        private const string VERSION_VALUE = "v";
        private const string SKU = "sku";
        private const string SKU_VALUE = ".NETFramework,Version=v";

        /// <summary>
        /// Structure creation stays off, so Save needs /main/autoupdater to exist in the file.
        /// </summary>
        private AutoUpdaterConfig() : base(AppConstants.MainConfigName, ConfigConstants.XmlPath_AutoUpdater)
        {
            Load();
        }

        /// <summary>
        /// Double-checked lazy singleton. The constructor loads at once, so the first Instance read
        /// already holds the file's values.
        /// </summary>
        public static AutoUpdaterConfig Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (mutex)
                    {
                        if (instance == null)
                            instance = new AutoUpdaterConfig();
                    }
                }

                return instance;
            }
        }

        private bool enable;
        private long period;
        private long sessionTouchPeriod;
        private bool confirmLoad;

        public bool Enable
        {
            get => enable;

            // Unlike the window config setters, these mark the config changed even when the value
            // is the same, so the next Save writes the file.
            set
            {
                enable = value;
                IsChanged = true;
            }
        }

        public long Period
        {
            get => period;

            set
            {
                period = value;
                IsChanged = true;
            }
        }

        /// <summary>
        /// There is no setter here, but Load fills this value and Save writes it back with the
        /// other fields.
        /// </summary>
        public long SessionTouchPeriod => sessionTouchPeriod;

        public bool ConfirmLoad
        {
            get => confirmLoad;

            set
            {
                confirmLoad = value;
                IsChanged = true;
            }
        }

        public string CurrentSkinsVersionPath
        {
            get => GetSettings(AppConstants.AU_set_skins_ver_path);
            set => SetSettings(AppConstants.AU_set_skins_ver_path, value);
        }

        public string CurrentAppVersionPath
        {
            get => GetSettings(AppConstants.AU_set_app_ver_path);
            set => SetSettings(AppConstants.AU_set_app_ver_path, value);
        }

        public string CurrentComVersionPath
        {
            get => GetSettings(AppConstants.AU_set_com_ver_path);
            set => SetSettings(AppConstants.AU_set_com_ver_path, value);
        }

        public string CurrentAppVersion
        {
            get => GetSettings(AppConstants.AU_set_app_ver);
            set => SetSettings(AppConstants.AU_set_app_ver, value);
        }

        public string CurrentComVersion
        {
            get => GetSettings(AppConstants.AU_set_com_ver);
            set => SetSettings(AppConstants.AU_set_com_ver, value);
        }

        public string CurrentAppBranch
        {
            get => GetSettings(AppConstants.AU_set_app_branch);
            set => SetSettings(AppConstants.AU_set_app_branch, value);
        }

        public string PrefApplicationDir
        {
            get => GetSettings(AppConstants.PrefApplicationDir);
            set => SetSettings(AppConstants.PrefApplicationDir, value);
        }

        public bool WriteUpdatesToFile
        {
            get
            {
                // A missing or empty key, or text that bool.TryParse rejects, gives false. The
                // setter stores "True" or "False".
                var result = false;
                var setting = GetSettings(AppConstants.write_updates_to_file);
                if (string.IsNullOrEmpty(setting))
                    return result;
                bool.TryParse(setting, out result);
                return result;
            }
            set { SetSettings(AppConstants.write_updates_to_file, value.ToString()); }
        }

        public Version AppLauncherVersion
        {
            // A missing key gives null. Otherwise the stored text is parsed by Version, which
            // throws on a malformed value. The key is read from disk twice.
            get => GetSettings(AppConstants.APPLICATION_LAUNCHER_VERSION) == null
                ? null
                : new Version(GetSettings(AppConstants.APPLICATION_LAUNCHER_VERSION));
            set
            {
                if (value == null)
                    throw new ArgumentNullException(nameof(AppLauncherVersion));

                SetSettings(AppConstants.APPLICATION_LAUNCHER_VERSION, value.ToString());
            }
        }

        /// <summary>
        /// Strips spaces, lowercases, then removes every occurrence of the lowercased template
        /// before parsing. ".NETFramework,Version=v4.5" with the sku template becomes "4.5", and
        /// "v4.0" with template "v" becomes "4.0". A missing attribute gives null.
        /// </summary>
        private static Version ParseVersion(string value, string template)
        {
            if (value == null)
                return null;
            value = value.Replace(" ", string.Empty).ToLower();
            value = value.Replace(template.ToLower(), string.Empty);
            return new Version(value);
        }

        public Version FrameworkRuntime
        {
            get => ParseVersion(GetSupportedRuntimeAttribute(VERSION), VERSION_VALUE);
            set
            {
                if (value == null)
                    throw new ArgumentNullException(nameof(FrameworkRuntime));

                // Writes the template prefix plus Version.ToString(), so Version 4.0 is stored as
                // "v4.0" and reads back through ParseVersion as 4.0.
                string attribute = $"{VERSION_VALUE}{value}";
                SetSupportedRuntimeAttribute(VERSION, attribute);
            }
        }

        public Version FrameworkVersion
        {
            get => ParseVersion(GetSupportedRuntimeAttribute(SKU), SKU_VALUE);
            set
            {
                if (value == null)
                    throw new ArgumentNullException(nameof(FrameworkVersion));

                // Likewise for sku: Version 4.5 is stored as ".NETFramework,Version=v4.5".
                string attribute = $"{SKU_VALUE}{value}";
                SetSupportedRuntimeAttribute(SKU, attribute);
            }
        }

        private static string GetSettings(string param)
        {
            // Read from the file that SetSettings writes, so that a new value is seen at once:
            // RefreshSection does not drop the cached appSettings under Mono.
            var map = new ExeConfigurationFileMap { ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile };
            var value = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None).AppSettings.Settings[param]?.Value;
            return value;
        }

        private void SetSettings(string param, string value)
        {
            // Rewrites the application's config file directly, and the single
            // configuration/appSettings element must exist. An add element with a matching key has
            // its value replaced; otherwise a new add element is appended. RefreshSection then
            // drops ConfigurationManager's cached copy for later AppSettings reads.
            var configPath = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            var config = XDocument.Load(configPath);

            var settings = config.Elements("configuration")
                .Single().Elements("appSettings")
                .Single();
            var destSetting = settings.Elements()
                .FirstOrDefault(e => e.Name == "add" && (string) e.Attribute("key") == param);
            if (destSetting != null)
            {
                destSetting.SetAttributeValue("value", value);
            }
            else
            {
                settings.Add(new XElement("add",
                    new XAttribute("key", param),
                    new XAttribute("value", value)));
            }

            config.Save(configPath);
            ConfigurationManager.RefreshSection("appSettings");
        }

        /// <summary>
        /// Single throws when any of configuration, startup or supportedRuntime is missing or
        /// repeated.
        /// </summary>
        private static XElement GetSupportedRuntimeElement(XContainer document)
        {
            return document.Elements("configuration")
                .Single().Elements("startup")
                .Single().Elements("supportedRuntime")
                .Single();
        }

        private static string GetSupportedRuntimeAttribute(string attributeName)
        {
            string configPath = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            XDocument config = XDocument.Load(configPath);

            XElement element = GetSupportedRuntimeElement(config);
            return element.Attribute(attributeName)?.Value;
        }

        private static void SetSupportedRuntimeAttribute(string attribute, string value)
        {
            string configPath = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            XDocument config = XDocument.Load(configPath);

            XElement element = GetSupportedRuntimeElement(config);
            element.SetAttributeValue(attribute, value);
            config.Save(configPath);
        }

        public void UpdatePrivatePath()
        {
            var doc = new XmlDocument();
            var configPath = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            doc.Load(configPath);
            // The indexer chain needs configuration/runtime/assemblyBinding/probing with an
            // existing privatePath attribute. The three paths are joined with semicolons, and an
            // unset path leaves an empty entry, giving for example ";app;com" when the skins path
            // is null.
            doc["configuration"]["runtime"]["assemblyBinding"]["probing"].Attributes["privatePath"].InnerText = 
                CurrentSkinsVersionPath + ";" + CurrentAppVersionPath + ";" + CurrentComVersionPath;
            doc.Save(configPath);
        }

        private static readonly object mutex = new object();

        /// <summary>
        /// Reads only the first match. Each child element is dispatched by local name; unknown
        /// names are ignored, and a later duplicate overwrites an earlier one. Convert.ToBoolean
        /// accepts "True"/"False" in any case, and Convert.ToInt64 reads the numbers; both throw
        /// FormatException on other text. With no match, the fields keep their previous values.
        /// </summary>
        protected override void Load(XPathNodeIterator nodeIterator)
        {
            if (!nodeIterator.MoveNext())
                return;

            XPathNodeIterator iterator = nodeIterator.Current.SelectChildren(XPathNodeType.Element);
            while (iterator.MoveNext())
            {
                switch (iterator.Current.LocalName)
                {
                    case ENABLE_STR:
                        enable = ParseBoolean(iterator.Current.Value);
                        break;
                    case PERIOD_STR:
                        period = ParseLong(iterator.Current.Value);
                        break;
                    case CONFIRM_LOAD_STR:
                        confirmLoad = ParseBoolean(iterator.Current.Value);
                        break;
                    case SESSION_TOUCH_PERIOD_STR:
                        sessionTouchPeriod = ParseLong(iterator.Current.Value);
                        break;
                }
            }
        }

        /// <summary>
        /// Walks the direct children of the first matched node and rewrites only those it
        /// recognises, so an element missing from the file is not added. The path must match at
        /// least one node.
        /// </summary>
        protected override void Save(XmlNodeList nodeList)
        {
            var iterator = nodeList.Item(0).GetEnumerator();
            while (iterator.MoveNext())
            {
                XmlNode node = (XmlNode)iterator.Current;
                switch (node.LocalName)
                {
                    case ENABLE_STR:
                        node.InnerText = enable.ToString();
                        break;
                    case PERIOD_STR:
                        node.InnerText = period.ToString();
                        break;
                    case CONFIRM_LOAD_STR:
                        node.InnerText = confirmLoad.ToString();
                        break;
                    case SESSION_TOUCH_PERIOD_STR:
                        node.InnerText = sessionTouchPeriod.ToString();
                        break;
                }
            }
        }
    }
}
