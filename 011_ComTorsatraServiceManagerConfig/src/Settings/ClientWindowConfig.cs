/*
 * Remembers the window's maximized state, size, position and filter height under /main/window in
 * the main config file. It is a singleton that loads when first created. Structure creation is on,
 * so Save first adds a missing window element under main and a missing Maximized child. It then
 * writes the fields into the children it finds. Every setter except FilterHeight marks the config
 * changed only on a real change.
 */
using System.Globalization;
using System.Xml;
using System.Xml.XPath;
using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.Config.Settings
{
    public class ClientWindowConfig : BaseChangeableConfig
    {
        private static ClientWindowConfig instance;

        private const string MAXIMIZED = "Maximized";
        private const string WIDTH = "Width";
        private const string HEIGHT = "Height";
        private const string LOCATION_X = "X";
        private const string LOCATION_Y = "Y";
        private const string FILTER_HEIGHT = "FilterHeight";

        public static ClientWindowConfig Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (mutex)
                    {
                        if (instance == null)
                            instance = new ClientWindowConfig();
                    }
                }

                return instance;
            }
        }

        /// <summary>
        /// true enables the path and element creation done before each save.
        /// </summary>
        private ClientWindowConfig() : base(AppConstants.MainConfigName, ConfigConstants.XmlPath_Window, true)
        {
            Load();
        }

        private bool maximized;
        private int width;
        private int height;
        private int x;
        private int y;
        private int filterHeight;

        public bool Maximized
        {
            get => maximized;

            set
            {
                if (maximized != value)
                {
                    maximized = value;
                    IsChanged = true;
                }
            }
        }

        public int Width
        {
            get => width;

            set
            {
                if (width != value)
                {
                    width = value;
                    IsChanged = true;
                }
            }
        }

        public int Height
        {
            get => height;

            set
            {
                if (height != value)
                {
                    height = value;
                    IsChanged = true;
                }
            }
        }

        public int X
        {
            get => x;

            set
            {
                if (x != value)
                {
                    x = value;
                    IsChanged = true;
                }
            }
        }

        public int Y
        {
            get => y;

            set
            {
                if (y != value)
                {
                    y = value;
                    IsChanged = true;
                }
            }
        }

        public int FilterHeight
        {
            get => filterHeight;

            set
            {
                // Unlike the other setters, this one marks the config changed even for an equal
                // value.
                filterHeight = value;
                IsChanged = true;
            }
        }

        /// <summary>
        /// Reads only the first match. Child names are matched case-sensitively ("Width", not
        /// "width"); unknown ones are skipped, and missing ones keep their values. Integers go
        /// through Convert.ToInt32, which throws FormatException on non-numeric text and
        /// OverflowException outside the int range.
        /// </summary>
        protected override void Load(XPathNodeIterator nodeIterator)
        {
            if (!nodeIterator.MoveNext())
                return;

            XPathNodeIterator iterator = nodeIterator.Current.SelectChildren(XPathNodeType.Element);
            while (iterator.MoveNext())
            {
                XPathNavigator navigator = iterator.Current;
                switch (navigator.LocalName)
                {
                    case MAXIMIZED:
                        // Any non-zero integer counts as maximized, so "2" reads as true, while
                        // text such as "true" makes ParseInt throw.
                        maximized = ParseInt(navigator.Value) != 0;
                        break;
                    case WIDTH:
                        width = ParseInt(navigator.Value);
                        break;
                    case HEIGHT:
                        height = ParseInt(navigator.Value);
                        break;
                    case LOCATION_X:
                        x = ParseInt(navigator.Value);
                        break;
                    case LOCATION_Y:
                        y = ParseInt(navigator.Value);
                        break;
                    case FILTER_HEIGHT:
                        filterHeight = ParseInt(navigator.Value);
                        break;
                }
            }
        }

        /// <summary>
        /// Writes only children already present under the first matched node. The invariant culture
        /// means a negative X such as -8 is written as "-8" whatever the user's locale.
        /// </summary>
        protected override void Save(XmlNodeList nodeList)
        {
            var iterator = nodeList.Item(0).GetEnumerator();
            while (iterator.MoveNext())
            {
                var node = (XmlNode)iterator.Current;
                switch (node.LocalName)
                {
                    case MAXIMIZED:
                        // Stored as "1" or "0" to match the integer parse in Load.
                        node.InnerText = maximized ? "1" : "0";
                        break;
                    case WIDTH:
                        node.InnerText = width.ToString(CultureInfo.InvariantCulture);
                        break;
                    case HEIGHT:
                        node.InnerText = height.ToString(CultureInfo.InvariantCulture);
                        break;
                    case LOCATION_X:
                        node.InnerText = x.ToString(CultureInfo.InvariantCulture);
                        break;
                    case LOCATION_Y:
                        node.InnerText = y.ToString(CultureInfo.InvariantCulture);
                        break;
                    case FILTER_HEIGHT:
                        node.InnerText = filterHeight.ToString(CultureInfo.InvariantCulture);
                        break;
                }
            }
        }

        /// <summary>
        /// Only Maximized is created. The other elements are written only if the file already has
        /// them, so a freshly built window element saves just the maximized flag.
        /// </summary>
        protected override void CreateElements(XmlDocument doc, XmlNode pathNode)
        {
            if (pathNode[MAXIMIZED] == null)
            {
                XmlNode node = doc.CreateElement(MAXIMIZED);
                pathNode.AppendChild(node);
            }
        }

        private static readonly object mutex = new object();
    }
}
