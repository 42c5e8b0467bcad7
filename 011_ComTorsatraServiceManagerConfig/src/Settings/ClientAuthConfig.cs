/*
 * Keeps the user name from /main/authentication of the main config file, as a lazily created
 * singleton that loads on construction. The setter marks the config changed only when the name
 * actually differs, so Save writes nothing after an unchanged assignment. Save rewrites the user
 * element's text when that element exists under the first matched node.
 */
using System.Xml;
using System.Xml.XPath;
using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.Config.Settings
{
    public class ClientAuthConfig : BaseChangeableConfig
    {
        private const string USER_STR = "user";

        private static volatile ClientAuthConfig instance;

        public static ClientAuthConfig Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (mutex)
                    {
                        if (instance == null)
                            instance = new ClientAuthConfig();
                    }
                }

                return instance;
            }
        }

        /// <summary>
        /// Structure creation stays off, so Save needs the authentication element to exist in the
        /// file.
        /// </summary>
        private ClientAuthConfig() : base(AppConstants.MainConfigName, ConfigConstants.XmlPath_Authentication)
        {
            Load();
        }

        private string user;

        public string User
        {
            get => user;

            set
            {
                if (user != value)
                {
                    user = value;
                    IsChanged = true;
                }
            }
        }

        private static readonly object mutex = new object();

        /// <summary>
        /// Takes the text of each user child of the first match. With several, the last wins; with
        /// none, the previous value stays.
        /// </summary>
        protected override void Load(XPathNodeIterator nodeIterator)
        {
            if (!nodeIterator.MoveNext())
                return;

            XPathNodeIterator iterator = nodeIterator.Current.SelectChildren(XPathNodeType.Element);
            while (iterator.MoveNext())
            {
                XPathNavigator navigator = iterator.Current;
                if (navigator.LocalName == USER_STR)
                {
                    user = navigator.Value;
                }
            }
        }

        protected override void Save(XmlNodeList nodeList)
        {
            var iterator = nodeList.Item(0).GetEnumerator();
            while (iterator.MoveNext())
            {
                var node = (XmlNode)iterator.Current;

                if (node.LocalName == USER_STR)
                {
                    node.InnerText = user;
                }
            }
        }
    }
}
