/*
 * Collects per-log settings into a lazily created instance shared across the process. Load turns
 * each XML node matched for the logs path into one LogSetting by reading that node's named child
 * elements. It keeps the setting only when it has a name and a file name, and the name is not
 * already taken. LogInfos hands out the live collection.
 */
using System;
using System.Xml.XPath;
using System.Collections.Generic;
using System.Linq;

using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.Config.Settings.Logs
{
    public class LogsConfig : BaseConfig
    {
        private static readonly object mutex = new object();
        private static volatile LogsConfig instance;
        private readonly ICollection<LogSetting> logInfos;

        private const String NAME = "name";
        private const String LEVEL = "level";
        private const String SHOWSTACKTRACE = "showstacktrace";
        private const String FILENAME = "filename";

        /// <summary>
        /// The list is created before Load so that Load's count check and Add have a collection to
        /// work on.
        /// </summary>
        private LogsConfig()
            : base(AppConstants.MainConfigName, AppConstants.XmlPath_Logs)
        {
            this.logInfos = new List<LogSetting>();
            Load();
        }

        public static LogsConfig Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (mutex)
                    {
                        if (instance == null)
                        {
                            instance = new LogsConfig();
                        }
                    }
                }

                return instance;
            }
        }

        public ICollection<LogSetting> LogInfos
        {
            get { return this.logInfos; }
        }

        protected override void Load(XPathNodeIterator nodeIterator)
        {
            // Once any entry exists, further calls change nothing, so the settings reflect the
            // first read that added one.
            if (logInfos.Count > 0) return;
            
            // Unlike the single-node settings classes, every matched node counts here, and each
            // becomes one LogSetting.
            while (nodeIterator.MoveNext())
            {
                XPathNodeIterator xPathNodeIterator = nodeIterator.Current.SelectChildren(XPathNodeType.Element);
                LogSetting logSetting = new LogSetting();

                while (xPathNodeIterator.MoveNext())
                {
                    XPathNavigator attr = xPathNodeIterator.Current;

                    switch (attr.LocalName)
                    {
                        case NAME:
                            logSetting.Name = attr.Value;
                            break;
                        case LEVEL:
                            // Int32.Parse and bool.Parse throw FormatException on text they cannot
                            // read, and nothing here catches it. bool.Parse accepts "true" or
                            // "false" in any letter case.
                            logSetting.Level = Int32.Parse(attr.Value);
                            break;
                        case SHOWSTACKTRACE:
                            logSetting.ShowStacktrace = bool.Parse(attr.Value);
                            break;
                        case FILENAME:
                            logSetting.FileName = attr.Value;
                            break;
                    }
                }

                // The first entry with a given name wins: a second node named "main" is skipped
                // even if its file name differs.
                if (!string.IsNullOrEmpty(logSetting.Name) && !string.IsNullOrEmpty(logSetting.FileName)
                    && !logInfos.Any(l => l.Name == logSetting.Name))
                {
                    logInfos.Add(logSetting);
                }
            }
        }
    }
}
