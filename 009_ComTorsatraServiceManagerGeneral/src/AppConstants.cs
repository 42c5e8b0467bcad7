/*
 * Holds fixed names, file names, setting keys, log names and font defaults used across the
 * application, plus one icon read from an embedded resource. The icon is built by a static field
 * initializer. It is therefore created once, the first time a static field of the class is read,
 * and any failure to load it surfaces at that moment.
 */
using System.Drawing;
using System.Reflection;

// ReSharper disable CheckNamespace

namespace Com.Torsatra.ServiceManager.General
// ReSharper restore CheckNamespace
{
    /// <summary>
    /// Application's constants.
    /// </summary>
    public static class AppConstants
    {
        /// <summary>
        /// Unlike the fields below, a const is copied into calling assemblies at compile time, so
        /// changing it needs those assemblies rebuilt.
        /// </summary>
        public const string ApplicationName = "Service Manager";
        public static readonly string MainConfigName = "preferences.xml";
        public static readonly string PreferencesExtension = ".pref";
        public static readonly string ServersListFileName = "servers.xml";
        public static readonly string XmlPath_Logs = "/main/logs/log";

        public static readonly string AU_app_folder_pref = "client";
        public static readonly string AU_components_folder_pref = "components";

        public static readonly string AU_set_app_branch = "application_branch";
        public static readonly string AU_set_app_ver = "application_version";
        public static readonly string AU_set_com_ver     = "components_version";
        public static readonly string AU_set_app_ver_path = "application_version_path";
        public static readonly string AU_set_com_ver_path = "components_version_path";
        public static readonly string AU_set_skins_ver_path = "skins_version_path";

        public static readonly string APPLICATION_LAUNCHER_VERSION = "application_launcher_version";

        public static readonly string PrefManufacturerDir = "pref_manufacturer_dir";
        public static readonly string PrefApplicationDir = "pref_application_dir";

        public static readonly string LogName_Main = "main";
        public static readonly string LogName_SOAP = "SOAP";
        public static readonly string LogName_RPC = "RPC";

        public static readonly string DEFAULT_FONT = "Tahoma";
        public static readonly bool DisableDefaultFont = false;
	    
        public static readonly string write_updates_to_file = "write_updates_to_file";
        public static readonly int LONG_TIME_CALL_PERIOD = 3000;

        /// <summary>
        /// The only writable field here; it starts false, and a change by any code is seen by every
        /// reader in the process.
        /// </summary>
        public static bool ScriptMode;

        private static readonly Icon icon =
            new Icon(Assembly.GetExecutingAssembly().GetManifestResourceStream("Com.Torsatra.ServiceManager.General.favicon.ico"));

        /// <summary>
        /// Every read returns the same Icon instance built during type initialization.
        /// </summary>
        public static Icon AppIcon
        {
            get
            {
                return icon;
            }
        }
    }
}
