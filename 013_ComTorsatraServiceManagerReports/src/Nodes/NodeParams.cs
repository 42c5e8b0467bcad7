/*
 * Bundles what is needed to build a report node: the explorer it belongs to, its report
 * descriptor, the server and a display name. The values are fixed at construction, and the
 * three-argument constructor takes the name from the descriptor's Title.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.ReportsBase.Nodes
{
    /// <summary>
    /// As a struct it also has a parameterless default, which leaves Name and ExplorerName null.
    /// </summary>
    public struct NodeParams
    {
        private readonly string explorerName;
        private readonly string name;
        private readonly ReportDescriptor reportType;
        private readonly IServer server;

        public NodeParams(string explorerName, ReportDescriptor reportType, IServer server)
            : this(explorerName, reportType, server, reportType.Title)
        { }

        public NodeParams(string explorerName, ReportDescriptor reportType, IServer server, string name)
        {
            this.name = name;
            this.reportType = reportType;
            this.server = server;
            this.explorerName = explorerName;
        }

        public string Name => name;
        public ReportDescriptor ReportType => reportType;
        public IServer Server => server;
        public string ExplorerName => explorerName;
    }
}
