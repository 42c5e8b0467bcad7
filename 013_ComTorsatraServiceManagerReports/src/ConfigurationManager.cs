/*
 * Holds, for each connected server, the report descriptors of every explorer, keyed first by
 * explorer id and then by the descriptor's ToString(). Reports and the features initializer must
 * be set before Init, which initializes the server's features and then builds the tree of reports.
 * Init builds that tree from Reports.Explorers, walking each explorer's report tree recursively
 * and giving every descriptor its folder path. A server can be initialized only once until
 * Reset(server) removes it. The lookups throw KeyNotFoundException for a server that was never
 * initialized.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Config.Settings;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Logging;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.XPath;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
    public class ConfigurationManager
    {
        /// <summary>
        /// Maps a server to explorer id, then to report key, then to the report descriptor.
        /// </summary>
        private readonly Dictionary<IServer, Dictionary<string, Dictionary<string, ReportDescriptor>>> serversExplorersReportsDictionary;
        private const string SIRIUSCONFIG_NODE = "SiriusConfig";
        private const string FEATURES_NODE = "features";
        private const char PATH_SEPARTOR = '\\';
        private static volatile ConfigurationManager instance;
        private static readonly object mutex = new object();

        public static IReports Reports { get; set; }
        private static IFeaturesInitializer featuresInitializer;

        private ConfigurationManager()
        {
            serversExplorersReportsDictionary = new Dictionary<IServer, Dictionary<string, Dictionary<string, ReportDescriptor>>>();
        }

        /// <summary>
        /// Double-checked locking: the volatile field and the second null check inside the lock
        /// ensure that only one instance is created, even when several threads arrive at once.
        /// </summary>
        public static ConfigurationManager Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (mutex)
                    {
                        if (instance == null)
                        {
                            instance = new ConfigurationManager();
                        }
                    }
                }

                return instance;
            }
        }

        public static void SetFeaturesInitializer(IFeaturesInitializer pFeaturesInitializer)
        {
            featuresInitializer = pFeaturesInitializer;
        }

        internal IReadOnlyDictionary<string, Dictionary<string, ReportDescriptor>> GetReportNodes(IServer server)
        {
            return serversExplorersReportsDictionary[server];
        }

        /// <summary>
        /// Returns only the reports whose permission info passes PermissionsUtils.Check for this
        /// server.
        /// </summary>
        internal IReadOnlyList<ReportDescriptor> GetSupportNodes(IServer server, string explorerId)
        {
            PerformanceTracer.Instance.Trace(GetType().Name, "GetSupportNodes", "Enter");
            var toReturn = serversExplorersReportsDictionary[server][explorerId].Values.Where(report => PermissionsUtils.Check(report.PermissionsInfo, server)).ToList();
            PerformanceTracer.Instance.Trace(GetType().Name, "GetSupportNodes", "Exit");
            return toReturn;
        }

        /// <summary>
        /// The Enter trace here is paired with the Exit trace at the end of InitReportTypes.
        /// Features that could not be initialized are only logged, and only in test mode, before
        /// the reports are built.
        /// </summary>
        public IReadOnlyList<Exception> Init(BLFeaturesConfig config, ServerConnect server)
        {
            PerformanceTracer.Instance.Trace(GetType().Name, "InitReportsTypes", "Enter");
            if (config == null || config.Features.IsEmpty())
            {
                throw new TorsatraException("Unable to initialize reports. Server features list is empty or not loaded. Server : " + server.ServerName);
            }

            var notInitializedFeatures = featuresInitializer.InitFeatures(config.Features, server);
            if (notInitializedFeatures.Any() && ClientSettingsConfig.Instance.IsTestMode)
            {
                Logger.Instance.GetLog(AppConstants.LogName_Main).warning("Unable to initialize feature(s):\n" + BLHelper.GetStringFromList(notInitializedFeatures));
            }

            var reports = Reports.Explorers;
            InitReportTypes(reports.Values.ToList(), server);

            return null;
        }

        /// <summary>
        /// Parses the XML and turns each child of SiriusConfig/features into a feature item from
        /// its inner text. For example, two child elements holding A and B give the items A and B.
        /// Comments are skipped, so they never become items. If either element is missing, the
        /// indexer returns null and ChildNodes throws NullReferenceException.
        /// </summary>
        public IList<string> InitFeatures(string config, ServerConnect server)
        {
            if (config.IsTrimmedEmptyString())
            {
                throw new TorsatraException("Unable to initialize reports. Server config is empty or not loaded. Server : " + server.ServerName );
            }

            var settings = new XmlReaderSettings { IgnoreComments = true };
            XmlReader reader = XmlReader.Create(new System.IO.StringReader(config), settings);

            var xml = new XmlDocument();
            xml.Load(reader);
            var features = GetXmlElement(xml, SIRIUSCONFIG_NODE, FEATURES_NODE).ChildNodes.Cast<XmlNode>().Select(node => new BLFeatureConfigItem(node.InnerText)).ToList();
            
            return featuresInitializer.InitFeatures(features, server);
        }

        /// <summary>
        /// The server's dictionary is registered before it is filled, so a failure part-way through
        /// still leaves the server present, and Reset(server) is needed before trying again. A
        /// repeated explorer Id makes Dictionary.Add throw ArgumentException.
        /// </summary>
        private void InitReportTypes(IReadOnlyList<ExplorerDescriptor> explorers, IServer server)
        {
            if (serversExplorersReportsDictionary.ContainsKey(server))
            {
                throw new TorsatraException("Unable to initialize reports. Old server configuration isn't reset. Server : " + server.ServerName);
            }
            var serverReports = new Dictionary<string, Dictionary<string, ReportDescriptor>>();
            serversExplorersReportsDictionary.Add(server, serverReports);
            foreach (ExplorerDescriptor explorer in explorers)
            {
                var reportsDictionary = new Dictionary<string, ReportDescriptor>();
                serverReports.Add(explorer.Id, reportsDictionary);
                foreach (ITreeConfigReportItem configReportItem in explorer.ReportTree)
                {
                    AddReport(configReportItem, reportsDictionary, server, string.Empty);
                }
            }
            PerformanceTracer.Instance.Trace(GetType().Name, "InitReportsTypes", "Exit");
        }

        /// <summary>
        /// Walks one tree item and its children. Folders add their Name to the path, and
        /// descriptors are stored and given the path of the folders above them. For example, folder
        /// Finance, then folder Daily, then report R gives R.DefaultFolder = Finance\Daily.
        /// </summary>
        private static List<Exception> AddReport(ITreeConfigReportItem reportItem, IDictionary<string, ReportDescriptor> reportsDictionary, IServer server, string path)
        {
            List<Exception> toReturn = new List<Exception>();
            try
            {
                bool reportPart = false;
                string title = String.Empty;

                var folderItem = reportItem as ReportFolder;
                if (folderItem != null)
                {
                    title = folderItem.Name;
                    reportPart = true;
                }
                var reportItemWithFile = reportItem as ReportDescriptor;
                if (reportItemWithFile != null)
                {
                    title = reportItemWithFile.Title;
                    reportItemWithFile.DefaultFolder = path;
                    // A repeated key raises a LogicException, which is caught below, logged and
                    // returned in the list. Because of this, that item's children are not visited.
                    if (reportsDictionary.ContainsKey(reportItemWithFile.ToString()))
                    {
                        throw new LogicException("Report " + reportItemWithFile + " already exists");
                    }

                    reportsDictionary.Add(reportItemWithFile.ToString(), reportItemWithFile);
                    reportPart = true;
                }
              
                if (path != string.Empty)
                {
                    path += @"\";
                }
                path += title;
                // Children are visited only for items that are folders or descriptors, so items of
                // any other kind end the walk at that point.
                if (reportPart && reportItem.ReportTree != null && reportItem.ReportTree.Count > 0)
                {
                    foreach (var innerElem in reportItem.ReportTree)
                    {
                        IList<Exception> addResult = AddReport(innerElem, reportsDictionary, server, path);
                        toReturn.AddRange(addResult);
                    }
                }
            }
            catch (LogicException e)
            {
                Logger.Instance.GetLog(AppConstants.LogName_Main).error(e.Message, e);
                toReturn.Add(e);
                return toReturn;
            }
            return toReturn;
        }

        /// <summary>
        /// Does nothing for a server that is not registered; once removed, the server can be passed
        /// to Init again.
        /// </summary>
        public void Reset(IServer server)
        {
            if (!serversExplorersReportsDictionary.ContainsKey(server))
            {
                return;
            }
            serversExplorersReportsDictionary.Remove(server);
        }

        private static XmlElement GetXmlElement(XmlDocument document, string configNode, string explorerNode)
        {
            return document[configNode][explorerNode];
        }
    }
}
