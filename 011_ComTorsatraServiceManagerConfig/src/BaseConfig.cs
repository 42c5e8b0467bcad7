/*
 * Binds a config object to one XML file under the manager's root directory and to an XPath inside
 * it. One ConfigFile is shared per file across all configs. Load selects the path's nodes from the
 * cached read-only document, hands them to the subclass, then calls AfterLoad.
 */
using System.IO;
using System.Xml.XPath;

namespace Com.Torsatra.ServiceManager.Config
{
    public abstract class BaseConfig
    {
        private readonly string filename;
        private readonly string path;

        protected BaseConfig(string filename, string path)
        {
            this.filename = filename;
            this.path = path;
            ConfigManager manager = ConfigManager.Instance;
            // Looked up and registered under the manager's lock (the one RegisterFile takes), so
            // configs created at once on two threads share one file.
            lock (manager)
            {
                ConfigFile file = manager.GetConfigFile(FullFileName);
                if (file == null)
                {
                    try
                    {
                        file = new ConfigFile(FullFileName);
                        manager.RegisterFile(file);
                    }
                    catch
                    {
                        // Continue without configuration file
                    }
                }

                // Registering lets the file's change check call Load on this config again.
                file?.Register(this);
            }
        }

        protected string FullFileName => System.IO.Path.Combine(ConfigManager.Instance.RootDir, filename);

        protected string Path => path;

        public void Load()
        {
            ConfigFile file = ConfigManager.Instance.GetConfigFile(FullFileName);
            if (file != null)
            {
                XPathNodeIterator iterator = file.XPathNavigator.Select(path);
                Load(iterator);
            }

            AfterLoad();
        }

        protected abstract void Load(XPathNodeIterator nodeIterator);

        protected virtual void AfterLoad()
        {
        }
    }
}
