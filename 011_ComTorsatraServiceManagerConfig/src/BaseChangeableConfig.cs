/*
 * Adds write-back to the read-only config base. Subclass setters raise a dirty flag. Save acts
 * only when the flag is set: it locks the shared file, optionally builds the missing element path,
 * and lets the subclass write its fields into the matched XML nodes. It then writes the document
 * to disk and drops the file's cached documents. A finished Load clears the flag through
 * AfterLoad, so values just read are not written back.
 */
using System;
using System.Xml;

namespace Com.Torsatra.ServiceManager.Config
{
    public abstract class BaseChangeableConfig : BaseConfig
    {
        private bool changed;
        private readonly bool createStructureEnabled;

        protected BaseChangeableConfig(string filename, string path) : base(filename, path)
        {
            changed = false;

            createStructureEnabled = false;
        }

        protected BaseChangeableConfig(string filename, string path, bool createStrucure) : base(filename, path)
        {
            changed = false;

            createStructureEnabled = createStrucure;
        }

        /// <summary>
        /// Walks the slash-separated Path below the document element, appending any missing
        /// element, and returns the last one. For "/main/window" it takes the root &lt;main&gt;,
        /// finds or appends &lt;window&gt; and returns it. The first segment is looked up, never
        /// created, so it must name the document element.
        /// </summary>
        private XmlNode CreatePathStructure(XmlDocument doc)
        {
            string[] paths = Path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            XmlNode parentNode = doc[paths[0]];
            for (int i = 1; i < paths.Length; ++i)
            {
                XmlNode node = parentNode[paths[i]];
                if (node == null)
                {
                    node = doc.CreateElement(paths[i]);
                    parentNode.AppendChild(node);
                }

                parentNode = node;
            }

            return parentNode;
        }

        protected virtual void CreateElements(XmlDocument doc, XmlNode pathNode)
        {
        }

        private void CreateStructure(XmlDocument doc)
        {
            if (createStructureEnabled)
            {
                XmlNode pathNode = CreatePathStructure(doc);
                CreateElements(doc, pathNode);
            }
        }

        protected bool IsChanged
        {
            set => changed = value;
        }

        /// <summary>
        /// A reload after an external edit also ends here, so setter values not yet saved lose
        /// their pending flag.
        /// </summary>
        protected override void AfterLoad()
        {
            changed = false;
        }

        /// <summary>
        /// If the file is not registered, the call returns and the flag stays set. The flag is
        /// cleared only when writing succeeds; an exception leaves it set and still unlocks the
        /// file.
        /// </summary>
        public void Save()
        {
            if (changed)
            {
                ConfigFile file = ConfigManager.Instance.GetConfigFile(FullFileName);
                if (file == null)
                    return;

                try
                {
                    file.Lock();
                    XmlDocument doc = file.XmlDocument;
                    XmlNodeList nodeList = GetNodeList(doc);

                    Save(nodeList);

                    doc.Save(FullFileName);
                    file.Reload();
                }
                finally
                {
                    file.UnLock();
                }

                // Saving correct
                changed = false;
            }
        }

        private XmlNodeList GetNodeList(XmlDocument doc)
        {
            // Building the structure before SelectNodes means that, with creation enabled, the
            // path always matches a node.
            CreateStructure(doc);
            return doc.SelectNodes(Path);
        }

        protected abstract void Save(XmlNodeList nodeList);

        protected static bool ParseBoolean(string value)
        {
            return Convert.ToBoolean(value);
        }

        protected static int ParseInt(string value)
        {
            return Convert.ToInt32(value);
        }

        protected static long ParseLong(string value)
        {
            return Convert.ToInt64(value);
        }
    }
}
