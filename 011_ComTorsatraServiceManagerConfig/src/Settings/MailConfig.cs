/*
 * Keeps the mail settings (SMTP server, recipient and sender) in a lazily created instance shared
 * across the process. Load fills the three strings from the child elements of the first matching
 * XML node. The setters mark the settings as changed, and Save writes the current strings back
 * into the elements it finds with the same names.
 */
using System;
using System.Xml.XPath;
using System.Xml;

using Com.Torsatra.ServiceManager.General;


namespace Com.Torsatra.ServiceManager.Config.Settings
{
    public class MailConfig : BaseChangeableConfig
    {
        private static readonly object mutex = new object();
        private static volatile MailConfig instance;

        /// <summary>
        /// Each of these stays null until Load finds its element.
        /// </summary>
        private string to;
        private string smtp;
        private string from;
        
        private MailConfig()
            : base(AppConstants.MainConfigName, ConfigConstants.XmlPath_Mail)
        {
            // Called while Instance holds mutex, so the settings are read once, when the instance
            // is first created.
            Load();
        }

        public static MailConfig Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (mutex)
                    {
                        if (instance == null)
                        {
                            instance = new MailConfig();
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
                // Names compare case-sensitively, so an element named "smtp" or "to" would be
                // ignored.
                switch (attr.LocalName)
                {
                    case "SMTP":
                        smtp = attr.Value;
                        break;
                    case "To":
                        to = attr.Value;
                        break;
                    case "From":
                        from = attr.Value;
                        break;
                }
            }
        }

        protected override void Save(XmlNodeList nodeList)
        {
            // Only the SMTP, To and From elements already present under the first node are
            // updated.
            var node = nodeList.Item(0).GetEnumerator();
            while (node.MoveNext())
            {
                var attr = (XmlNode)node.Current;
                switch (attr.LocalName)
                {
                    case "SMTP":
                        attr.InnerText = smtp;
                        break;
                    case "To":
                        attr.InnerText = to;
                        break;
                    case "From":
                        attr.InnerText = from;
                        break;
                }
            }
        }

        /// <summary>
        /// Setting any of the three properties marks IsChanged, even when the value is unchanged.
        /// </summary>
        public String To
        {
            get { return to; }
            set { to = value; IsChanged = true; }
        }

        public String Smtp
        {
            get { return smtp; }
            set { smtp = value; IsChanged = true; }
        }

        public String From
        {
            get { return from; }
            set { from = value; IsChanged = true; }
        }
    }
}
