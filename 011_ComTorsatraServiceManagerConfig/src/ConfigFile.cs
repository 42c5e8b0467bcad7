/*
 * Holds one XML config file shared by every config object registered on it. It keeps two lazily
 * parsed caches: a read-only XPath document for loading and an editable XmlDocument for saving. A
 * mutex serialises saving against the change check. That check compares the file's write time with
 * the last one seen and, when newer, drops the caches and reloads every registered config.
 */
using System;
using System.Collections;
using System.IO;
using System.Threading;
using System.Xml;
using System.Xml.XPath;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Logging;

namespace Com.Torsatra.ServiceManager.Config
{
    public class ConfigFile
    {
        private readonly string filename;
        private volatile XmlDocument xmlDoc;
        private volatile XPathDocument xpathDoc;
        private DateTime lastAccess;
        private readonly ArrayList configs;
        private readonly Mutex mutex = new Mutex();

        public ConfigFile(string filename)
        {
            this.filename = filename;
            // Parsing here makes construction throw on a missing or malformed file, which lets
            // BaseConfig carry on without a file.
            xpathDoc = new XPathDocument(this.filename);
            configs = new ArrayList();
            lastAccess = DateTime.Now;
        }

        internal string FileName => filename;

        internal void Lock()
        {
            mutex.WaitOne(10000, false);
        }

        internal void UnLock()
        {
            // Releasing also drops the read cache, so the next XPathNavigator re-parses the file
            // from disk, while the editable document stays cached.
            xpathDoc = null;
            mutex.ReleaseMutex();
        }

        internal XmlDocument XmlDocument
        {
            get
            {
                if (xmlDoc == null)
                {
                    // Both caches lock on the filename string. The second null check stops a
                    // thread that was waiting from parsing the file again.
                    lock (filename)
                    {
                        if (xmlDoc == null)
                        {
                            XmlDocument doc = new XmlDocument();
                            doc.Load(filename);
                            xmlDoc = doc;
                        }
                    }
                }

                return xmlDoc;
            }
        }

        internal XPathNavigator XPathNavigator => XPathDocument.CreateNavigator();

        private XPathDocument XPathDocument
        {
            get
            {
                if (xpathDoc == null)
                {
                    lock (filename)
                    {
                        if (xpathDoc == null)
                        {
                            xpathDoc = new XPathDocument(filename);
                        }
                    }
                }

                return xpathDoc;
            }
        }

        internal void Register(BaseConfig config)
        {
            configs.Add(config);
        }

        internal void CheckLastWriteTime()
        {
            try
            {
                Lock();
                DateTime lastWriteTime = File.GetLastWriteTime(filename);
                // Only this method moves lastAccess forward. A save through BaseChangeableConfig
                // also changes the write time, so the next check reloads every config from what
                // was written.
                if (lastAccess.CompareTo(lastWriteTime) < 0)
                {
                    lastAccess = lastWriteTime;
                    // Drops the cached documents, so the configs reload from the changed file.
                    Reload();
                    for (int i = 0; i < configs.Count; ++i)
                    {
                        BaseConfig config = (BaseConfig)configs[i];
                        try
                        {
                            config.Load();
                        }
                        catch (Exception e)
                        {
                            Logger.Instance.GetLog(AppConstants.LogName_Main)
                                .error("Cannot load config " + config, e);
                        }
                    }
                }
            }
            finally
            {
                UnLock();
            }
        }

        internal void Reload()
        {
            xmlDoc = null;
            xpathDoc = null;
        }
    }
}
