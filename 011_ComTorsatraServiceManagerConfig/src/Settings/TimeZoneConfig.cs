/*
 * Keeps a single time-offset setting in a lazily created instance shared across the process. Load
 * reads the timeoffset element, accepting forms such as "+5", "-3" or "05:30". Save writes the
 * offset back as a signed "hh:mm" string. CreateElements adds an empty timeoffset element when
 * none exists, so Save has one to fill.
 */
using System;
using System.Xml;
using System.Xml.XPath;

using Com.Torsatra.ServiceManager.Logging;
using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.Config.Settings
{
    public class TimeZoneConfig : BaseChangeableConfig
    {
        private static readonly object mutex = new object();
        private static volatile TimeZoneConfig instance;

        private const String TIME_OFFSET_NODE_NAME = "timeoffset";

        
        /// <summary>
        /// Stays TimeSpan.Zero until a readable offset is loaded.
        /// </summary>
        private TimeSpan timeOffset;
        public TimeSpan TimeOffset
        {
            get { return timeOffset; }
            set 
            {
                // Only a real change sets IsChanged, so assigning the current value leaves the
                // settings unmarked.
                if (timeOffset != value)
                {
                    timeOffset = value; IsChanged = true;
                }
            }
        }

        private TimeZoneConfig()
            : base(AppConstants.MainConfigName, ConfigConstants.XmlPath_TimeZone, true)
        {
            Load();
        }

        public static TimeZoneConfig Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (mutex)
                    {
                        if (instance == null)
                        {
                            instance = new TimeZoneConfig();
                        }
                    }
                }

                return instance;
            }
        }

        protected override void Load(XPathNodeIterator nodeIterator)
        {
            if (!nodeIterator.MoveNext()) return;

            XPathNodeIterator node = nodeIterator.Current.SelectChildren(XPathNodeType.Element);
            while (node.MoveNext())
            {
                XPathNavigator attr = node.Current;

                if (attr.LocalName == TIME_OFFSET_NODE_NAME)
                {
                    string timeOffsetStr = attr.Value;
                    try
                    {
                        // An empty value skips parsing and leaves the offset as it was.
                        if (!string.IsNullOrEmpty(timeOffsetStr))
                        {
                            if (timeOffsetStr.StartsWith("+"))
                            {
                                // The leading "+" is removed before parsing, so "+05:30" becomes
                                // "05:30".
                                timeOffsetStr = timeOffsetStr.Substring(1);
                            }

                            // Bare hours of up to two digits, after an optional "-", get ":00", so "-3"
                            // becomes "-3:00" and "-10" becomes "-10:00" instead of being read as days.
                            if (timeOffsetStr.Length < (timeOffsetStr.StartsWith("-") ? 4 : 3))
                            {
                                timeOffsetStr += ":00";
                            }
                            
                            // Worked cases: "+5" becomes "5", then "5:00", giving 5 hours. "5:30"
                            // has four characters, so it passes the length check unpadded and
                            // parses as 5 h 30 min.
                            timeOffset = TimeSpan.Parse(timeOffsetStr);
                        }
                    }
                    catch (Exception e)
                    {
                        // A value TimeSpan.Parse rejects is logged as a warning, and the offset
                        // keeps the value it had before this element was read.
                        Logger.Instance.GetLog(AppConstants.LogName_Main).warning(
                            "Unable to parse Time Offset. Value = '" + timeOffsetStr + "'. Time Offset set to '00:00'.", e);
                    }
                }
            }
        }

        protected override void Save(XmlNodeList nodeList)
        {
            var node = nodeList.Item(0).GetEnumerator();
            
            while (node.MoveNext())
            {
                var attr = (XmlNode)node.Current;

                if (attr.LocalName == TIME_OFFSET_NODE_NAME)
                {
                    // The hh specifier prints hours without a sign, so the sign is added here.
                    // Minus three hours gives "-03:00", 5 h 30 min gives "+05:30" and zero gives
                    // "+00:00". The "+" is stripped again on the next Load.
                    attr.InnerText = (timeOffset < TimeSpan.Zero ? "-" : "+") + timeOffset.ToString(@"hh\:mm");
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
            // Appends an empty timeoffset element only if none exists. Load skips that element
            // while it is empty, and Save gives it text.
            if (pathNode[TIME_OFFSET_NODE_NAME] == null)
            {
                XmlNode keyNode = doc.CreateElement(TIME_OFFSET_NODE_NAME);
                pathNode.AppendChild(keyNode);
            }
        }
    }
}
