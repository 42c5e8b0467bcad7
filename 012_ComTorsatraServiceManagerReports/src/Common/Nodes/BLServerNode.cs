/*
 * Tree node for one configured server in the explorer. It is built from the server's summary info
 * and keyed by the server connection. The node owns a ServerInformationService bound to that
 * connection and a clipboard helper. Copying server info first pushes the connection's revision,
 * branch and vendor onto the service. It then puts HTML and plain-text forms on the clipboard.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common.Server;
using Com.Torsatra.ServiceManager.Reports.Diagnostics.ServerInformation;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Nodes;


namespace Com.Torsatra.ServiceManager.Reports.Common.Nodes
{
    internal class BLServerNode : BLRootReportNode
    {
        public BLServerNode(BLServerSummaryInfo serverSummaryInfo, BLViewListBase list) : base(new ServerExplorerDescriptor(), serverSummaryInfo.Server, serverSummaryInfo.ServerName, list)
        {
            ServerSummaryInfo = serverSummaryInfo;
            informationService = new ServerInformationService(ServerSummaryInfo.ServerConnect);
            copyingHtmlToClipboard = new CopyingHtmlToClipboard();
        }

        private readonly CopyingHtmlToClipboard copyingHtmlToClipboard;
        private readonly ServerInformationService informationService;
        /// <summary>
        /// When the connection has no branch, both clipboard forms fall back to the node's NodeInfo
        /// text and the service is not asked.
        /// </summary>
        private string HtmlString =>
            ServerSummaryInfo.ServerConnect.ServerBranch == null
           ? NodeInfo
           : informationService.GetServerInfoHtmlString();

        private string HtmlPlainText =>
            ServerSummaryInfo.ServerConnect.ServerBranch == null 
                ? NodeInfo
                : informationService.GetServerInfoHtmlPlainText();

        public BLServerSummaryInfo ServerSummaryInfo { get; set; }

        public ServerConnect Server => ServerSummaryInfo.ServerConnect;

        /// <summary>
        /// The key is the connection object, so the node's identity follows that instance rather
        /// than the replaceable ServerSummaryInfo.
        /// </summary>
        public override object Key => ServerSummaryInfo.ServerConnect;

        public override void CopyServerInfoToClipboard()
        {
            // These values are copied onto the service just before the HTML and plain text are
            // requested, so the service works from what the connection holds at copy time.
            informationService.ServerRevision = ServerSummaryInfo.ServerConnect.ServerRevision;
            informationService.ServerBranch = ServerSummaryInfo.ServerConnect.ServerBranch;
            informationService.ServerVendor = ServerSummaryInfo.ServerConnect.ServerVendor;
            copyingHtmlToClipboard.CopyToClipboard(HtmlString, HtmlPlainText);
        }
    }
}
