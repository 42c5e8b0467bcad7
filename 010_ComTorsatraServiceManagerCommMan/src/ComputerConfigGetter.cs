/*
 * Builds, once per process, a single string describing this machine: app version and branch,
 * operating system details and hardware identifiers read from WMI and the registry. The
 * constructor does all the work on the first access to Instance. Each lookup catches and logs its
 * own failures and yields empty text, and AppendNonEmptyItems then leaves that item out together
 * with its delimiter. Config returns the finished string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Text;
using System.Text.RegularExpressions;
using Com.Torsatra.ServiceManager.Config.Settings;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Logging;
using Com.Torsatra.ServiceManager.Utils;
using Microsoft.Win32;

namespace Com.Torsatra.ServiceManager.CommManagers
{
    public class ComputerConfigGetter
    {
        private const String SPLITTER = ";";
        private static readonly object mutex = new object();
        private static volatile ComputerConfigGetter instance;
        private readonly String config;

        public static ComputerConfigGetter Instance {
            get {
                if (instance == null)
                {
                    lock (mutex)
                    {
                        if (instance == null)
                        {
                            instance = new ComputerConfigGetter();
                        }
                    }
                }
                return instance;
            }
        }

        private ComputerConfigGetter()
        {
            PerformanceTracer.Instance.Trace(GetType().Name, "ctor", "Enter");
            var resultString = new StringBuilder();
            // Resulting layout, with empty parts omitted: SM:version (branch);OS caption,OS
            // version,release id,architecture;UUID;board serial;processor id;disk serials.
            resultString.Append($@"SM:{AutoUpdaterConfig.Instance.CurrentAppVersion} ({AutoUpdaterConfig.Instance.CurrentAppBranch})");
            resultString.Append(SPLITTER);
            resultString.Append(GetPropertyValue("Win32_OperatingSystem", "Caption"));

            // add includes configs
            var configs = new List<string>
            {
                GetEnvironmentOSVersion(),
                GetRegistryValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion", "ReleaseId"),
                PrepareArchitecture(GetPropertyValue("Win32_Processor", "Architecture"))
            };
            // These are joined with commas straight after the OS caption, so together with it they
            // form one semicolon-separated field.
            AppendNonEmptyItems(resultString, configs, ",");

            // check hardware ids
            configs.Clear();
            configs.Add(GetPropertyValue("Win32_ComputerSystemProduct", "UUID"));
            configs.Add(GetPropertyValue("Win32_BaseBoard", "SerialNumber"));
            configs.Add(GetPropertyValue("Win32_Processor", "ProcessorId"));

            // Disk serials are read only on OS version 6.0 or later, and all drives' serials go
            // into one comma-joined field.
            if (IsDiskInfoSupported())
            {
                // Physical Disk(s) Serial Number(s)
                configs.Add(StringUtils.GetSeparatedString(GetPropertyValues("Win32_DiskDrive", "SerialNumber"), ","));
            }

            // After this append, ASCII control characters 0x00 to 0x1F are removed from the whole
            // string, so the result has no line breaks.
            AppendNonEmptyItems(resultString, configs, SPLITTER);

            // Result config
            config = Regex.Replace(resultString.ToString(), @"[\x00-\x1f]", String.Empty);

            PerformanceTracer.Instance.Trace(GetType().Name, "ctor", "Exit");
            Logger.Instance.GetLog(AppConstants.LogName_Main).trace($"{GetType().Name} config = {config}");
        }

        /// <summary>
        /// Each kept item is preceded by the delimiter, so a list whose items are all blank adds
        /// nothing. Example: items {"A", "", "B"} with "," append ",A,B".
        /// </summary>
        private static void AppendNonEmptyItems(StringBuilder builder, IReadOnlyList<string> items, String delimiter)
        {
            foreach (var item in items.Where(item => String.IsNullOrWhiteSpace(item) == false))
            {
                builder.Append(delimiter);
                builder.Append(item);
            }
        }

        /// <summary>
        /// Calling Instance.Init() only forces the singleton, and with it the WMI and registry
        /// queries, to run now rather than at the first Config read.
        /// </summary>
        public void Init()
        {
            // do nothing just pass through static construction
        }

        public String Config
        {
            get
            {
                if (config != null)
                {
                    return config;
                }
                throw new TorsatraException("System configuration data not initialized yet.");
            }
        }

        private static String GetEnvironmentOSVersion()
        {
            try
            {
                return Environment.OSVersion.ToString();
            }
            catch (Exception exc)
            {
                LogError("Unable to get Environment.OSVersion", exc);
            }

            return String.Empty;
        }

        private static String GetRegistryValue(String key, String value)
        {
            try
            {
                // Registry.GetValue returns null when the key is missing, and calling ToString on
                // null throws; the catch turns that into a logged error and an empty string.
                return Registry.GetValue(key, value, String.Empty).ToString();
            } catch (Exception exc)
            {
                LogError($"Unable to get registry value. key: {key}, value: {value}", exc);
            }
            return String.Empty;
        }

        /// <summary>
        /// Only the first instance's value is used, for example the first processor's id when there
        /// are several.
        /// </summary>
        private static String GetPropertyValue(String className, String propertyName)
        {
            var propertyValues = GetPropertyValues(className, propertyName);
            if (propertyValues.Any())
            {
                return propertyValues.First();
            }
            return String.Empty;
        }

        /// <summary>
        /// Collects one trimmed value per management object. A failure part-way, including a null
        /// property value, is logged, and the values collected before it are still returned.
        /// </summary>
        private static List<String> GetPropertyValues(String wmiClass, String wmiProperty)
        {
            var result = new List<String>();
            String query = "SELECT " + wmiProperty + " FROM " + wmiClass;

            try
            {
                using (var objectCollection = (new ManagementObjectSearcher(query)).Get())
                {
                    foreach (var info in objectCollection)
                    {
                        foreach (var propData in info.Properties)
                        {
                            if (propData.Name == wmiProperty)
                            {
                                result.Add(propData.Value.ToString().Trim());
                            }
                        }
                    }
                }
            } catch (Exception exc)
            {
                LogError($"Unable to load configuration property. wmiClass {wmiClass}, wmiProperty{wmiProperty}", exc);
            }

            return result;
        }

        /// <summary>
        /// Maps the numeric Architecture code, given as a string, to a name; a code not in the
        /// table gives an empty string, which is then left out. Example: "9" gives "x64".
        /// </summary>
        private static String PrepareArchitecture(String key)
        {
            Dictionary<String,String> arcDict = new Dictionary<String, String> {
                {"0", "x86" },
                {"1", "MIPS"},
                {"2", "Alpha"},
                {"3", "PowerPC"},
                {"5", "ARM"},
                {"6", "Itanium"},
                {"9", "x64"}
            };
            if (arcDict.ContainsKey(key) == false)
            {
                return String.Empty;
            }
            return arcDict[key];
        }

        /// <summary>
        /// Any failure while reading the OS version counts as not supported.
        /// </summary>
        private static Boolean IsDiskInfoSupported()
        {
            try
            {
                if (Environment.OSVersion.Version >= new Version(6, 0))
                {
                    return true;
                }
            } catch (Exception)
            {
                // loading os info exception
            }
            return false;
        }

        private static void LogError(String info, Exception e)
        {
            Logger.Instance.GetLog(AppConstants.LogName_Main).error($"{info} - {e.Message}", e);
        }
    }
}
