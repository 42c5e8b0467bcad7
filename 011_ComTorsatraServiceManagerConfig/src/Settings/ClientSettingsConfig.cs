/*
 * Holds the client's general settings in one lazily created instance shared across the process,
 * filled from the child elements of one XML settings node. Load reads eight named elements into
 * fields that otherwise keep their initial defaults. Save writes back only four of them: the two
 * filter-preset flags, the font and the proxy flag. CreateElements adds those four elements when
 * they are absent, so Save has somewhere to write. Writable properties set IsChanged, while the
 * test mode, config file, decimals and record-count values have no setters and are only read.
 */
using System;
using System.Xml.XPath;
using System.Xml;

using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.Config.Settings
{
    public class ClientSettingsConfig : BaseChangeableConfig
    {
        /// <summary>
        /// Each child's LocalName is compared case-sensitively with these names in Load, Save and
        /// CreateElements, and an element with any other name is ignored.
        /// </summary>
        private const String TEST_MODE_STR = "testmode";
        private const String CONFIG_FILE_STR = "config_file";
        private const String QUESTION_SAVE_FILTER_PRESET_STR = "questionsavefilterpreset";
        private const String AUTO_SAVE_FILTER_PRESET_STR = "autosavefilterpreset";
        private const String FONT = "font";
        private const String SHOW_ALL_DECIMALS = "show_all_decimals";
        private const String USE_SYSTEM_DEFAULT_PROXY = "usesystemdefaultproxy";
        private const String MAX_RECORD_COUNT = "maxrecordcount";

        /// <summary>
        /// Used when the maxrecordcount element is absent, so MaxRecordCount reads 5000 until a
        /// file supplies another value.
        /// </summary>
        private const int DEFAULT_RECORD_COUNT_LIMIT = 5000;

        private static ClientSettingsConfig instance;
        private static readonly object mutex = new object();

        /// <summary>
        /// Private, so instances come only through Instance. Unlike the other settings classes
        /// here, the constructor does not call Load, so Instance calls it right after creating the
        /// object.
        /// </summary>
        private ClientSettingsConfig()
            : base(AppConstants.MainConfigName, ConfigConstants.XmlPath_Settings, true)
        { }

        public static ClientSettingsConfig Instance
        {
            get
            {
                // The first check skips the lock once an instance exists. The second check, inside
                // the lock, stops two threads that both saw null from each creating and loading an
                // instance.
                if (instance == null)
                {
                    lock (mutex)
                    {
                        if (instance == null)
                        {
                            instance = new ClientSettingsConfig();
                            instance.Load();
                        }
                    }
                }

                return instance;
            }
        }

        /// <summary>
        /// Starts true, so the question about saving a filter preset stays on unless the file's
        /// questionsavefilterpreset element says otherwise.
        /// </summary>
        private bool isQuestionSaveFilterPreset =true;
        public bool IsQuestionSaveFilterPreset
        {
            get { return isQuestionSaveFilterPreset; }
            // IsChanged is set even when the new value equals the old one.
            set { isQuestionSaveFilterPreset = value; IsChanged = true; }
        }

        private bool isAutoSaveFilterPreset;
        public bool IsAutoSaveFilterPreset
        {
            get { return isAutoSaveFilterPreset; }
            set { isAutoSaveFilterPreset = value; IsChanged = true; }
        }

        private bool isTestMode;
        public bool IsTestMode
        {
            get { return isTestMode; }
        }

        private String configFile;
        public String ConfigFile
        {
            get { return configFile; }
        }

        private String font = AppConstants.DEFAULT_FONT;
        public String Font
        {
            get { return font; }
            set { font = value; IsChanged = true; }
        }

        private bool isShowAllDecimals;
        public bool IsShowAllDecimals
        {
            get { return isShowAllDecimals; }
        }

        /// <summary>
        /// Setting this raises IsChanged, so changing only this value marks the settings for
        /// saving.
        /// </summary>
        private bool useSystemDefaultProxy;
        public bool UseSystemDefaultProxy
        {
            get { return useSystemDefaultProxy; }
            set { useSystemDefaultProxy = value; IsChanged = true; }
        }

        /// <summary>
        /// Declared decimal although it is filled from ParseInt; the int converts implicitly.
        /// </summary>
        private decimal maxRecordCount = DEFAULT_RECORD_COUNT_LIMIT;
        public decimal MaxRecordCount
        {
            get { return maxRecordCount; }
        }
        
        protected override void Load(XPathNodeIterator nodeIterator)
        {
            // With no matching node, every field keeps its initializer value.
            if (!nodeIterator.MoveNext()) return;

            XPathNodeIterator node = nodeIterator.Current.SelectChildren(XPathNodeType.Element);
            // If an element name appears twice, the later element's value wins.
            while (node.MoveNext())
            {
                XPathNavigator attr = node.Current;
                
                switch (attr.LocalName)
                {
                    case TEST_MODE_STR:
                        isTestMode = ParseBoolean(attr.Value);
                        break;
                        
                    case CONFIG_FILE_STR:
                        configFile = attr.Value;
                        break;

                    case QUESTION_SAVE_FILTER_PRESET_STR:
                        isQuestionSaveFilterPreset = ParseBoolean(attr.Value);
                        break;
                    case AUTO_SAVE_FILTER_PRESET_STR:
                        isAutoSaveFilterPreset = ParseBoolean(attr.Value);
                        break;

                    case FONT:
                        font = attr.Value;
                        break;

                    case SHOW_ALL_DECIMALS:
                        isShowAllDecimals = ParseBoolean(attr.Value);
                        break;
                        
                    case USE_SYSTEM_DEFAULT_PROXY:
                        useSystemDefaultProxy = ParseBoolean(attr.Value);
                        break;

                    case MAX_RECORD_COUNT:
                        maxRecordCount = ParseInt(attr.Value);
                        break;
                }
            }
        }

        protected override void Save(XmlNodeList nodeList)
        {
            // Walks the children of the first node only. A setting whose element is absent from
            // the file is not written, which is why CreateElements exists.
            var node = nodeList.Item(0).GetEnumerator();
            
            while (node.MoveNext())
            {
                var attr = (XmlNode)node.Current;
                
                switch (attr.LocalName)
                {
                    case QUESTION_SAVE_FILTER_PRESET_STR:
                        // bool.ToString gives "True" or "False".
                        attr.InnerText = isQuestionSaveFilterPreset.ToString();
                        break;
                        
                    case AUTO_SAVE_FILTER_PRESET_STR:
                        attr.InnerText = isAutoSaveFilterPreset.ToString();
                        break;

                    case FONT:
                        attr.InnerText = font;
                        break;
                        
                    case USE_SYSTEM_DEFAULT_PROXY:
                        attr.InnerText = useSystemDefaultProxy.ToString();
                        break;
                }
            }
        }

        /// <summary>
        /// Создает ноды необходимые для сохранения настроек, если их нет
        /// </summary>
        /// <param name="doc">Текущий XML документ</param>
        /// <param name="pathNode">Нода соответствующая пути XmlPath</param>
        protected override void CreateElements(XmlDocument doc, XmlNode pathNode)
        {
            // These are the same four names Save writes. pathNode[node] finds the first child
            // element with that name, and a newly created element is appended empty and gets its
            // text on the next Save.
            foreach (string node in new string[] {
                QUESTION_SAVE_FILTER_PRESET_STR, AUTO_SAVE_FILTER_PRESET_STR, FONT, USE_SYSTEM_DEFAULT_PROXY
            })
            {
                if (pathNode[node] == null) {
                    XmlNode keyNode = doc.CreateElement(node);
                    pathNode.AppendChild(keyNode);
                }
            }
        }
    }
}
