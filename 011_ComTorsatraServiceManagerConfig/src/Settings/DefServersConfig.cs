/*
 * Reads a list of default server entries into a lazily created instance shared across the process;
 * each entry has a name, URL, login name and password. Load walks every child of the first
 * matching XML node and builds a DefServer from that child's named elements. It keeps only entries
 * whose name, URL and login name are all non-empty. The list is read from outside through Items,
 * and nothing here writes it back to the file.
 */
using System.Collections.Generic;
using System.Xml.XPath;

using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.Config.Settings
{
    public class DefServer
    {
        private string serverName;
        private string url;
        private string loginName;
        private string password;

        /// <summary>
        /// Name, URL and login name start as empty strings; the password stays null until it is
        /// set.
        /// </summary>
        public DefServer() : this("", "", "", "UNDEFINE") { }

        public DefServer(string serverName, string url, string loginName, string type)
        {
            this.serverName = serverName;
            this.url = url;
            this.loginName = loginName;
        }

        public string ServerName
        {
            get { return serverName; }
            set { if (this.serverName != value) { this.serverName = value; } }
        }

        public string Url
        {
            get { return url; }
            set { if (this.url != value) { this.url = value; } }
        }

        public string LoginName
        {
            get { return loginName; }
            set { if (this.loginName != value) { this.loginName = value; } }
        }

        public string Password
        {
            get { return password; }
            set { if (this.password != value) { this.password = value; } }
        }
    }

    public class DefServersConfig : BaseConfig
    {
        private static readonly object mutex = new object();
        private static volatile DefServersConfig instance;
        /// <summary>
        /// Items exposes this same list object, so a later Load that clears and refills it changes
        /// what holders of Items see.
        /// </summary>
        private readonly List<DefServer> servers = new List<DefServer>();

        private DefServersConfig()
            : base(AppConstants.MainConfigName, ConfigConstants.XmlPath_DefServers)
        {
            // Runs while Instance holds the lock on mutex. Load takes the same lock again, which
            // Monitor allows on the same thread.
            Load();
        }

        public static DefServersConfig Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (mutex)
                    {
                        if (instance == null)
                        {
                            instance = new DefServersConfig();
                        }
                    }
                }

                return instance;
            }
        }

        public IEnumerable<DefServer> Items
        {
            get { return servers; }
        }

        protected override void Load(XPathNodeIterator nodeIterator)
        {
            // Shares the static mutex with Instance, so a load cannot overlap the first creation
            // of the instance.
            lock (mutex)
            {
                nodeIterator.MoveNext();
                var nav = nodeIterator.Current;

                // A node without children returns before Clear, leaving any servers already loaded
                // in place.
                if (!nav.HasChildren) return;

                nav.MoveToFirstChild();
                this.servers.Clear();
                // Each sibling under the node is one server entry, and the loop ends when
                // MoveToNext finds no further sibling.
                do
                {
                    XPathNodeIterator node = nav.SelectChildren(XPathNodeType.Element);
                    if (!string.IsNullOrEmpty(node.Current.InnerXml))
                    {
                        var server = new DefServer();
                        while (node.MoveNext())
                        {
                            XPathNavigator attr = node.Current;
                            switch (attr.LocalName)
                            {
                                case "serverName":
                                    server.ServerName = attr.Value;
                                    break;

                                case "url":
                                    server.Url = attr.Value;
                                    break;

                                case "loginName":
                                    server.LoginName = attr.Value;
                                    break;

                                case "password":
                                    server.Password = attr.Value;
                                    break;
                            }
                        }

                        // For example, an entry with serverName "A", url "u" and an empty
                        // loginName is dropped. An entry lacking only a password is kept, with its
                        // password set to "".
                        if (!string.IsNullOrEmpty(server.ServerName) && !string.IsNullOrEmpty(server.Url) 
                            && !string.IsNullOrEmpty(server.LoginName))
                        {
                            if (server.Password == null)
                                server.Password = "";

                            this.servers.Add(server);
                        }
                    }
                }
                while (nav.MoveToNext());
            }
        }
    }
}
