using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.CreateReport
{
    /// <summary>
    /// Base of the filters of a requested report. Each filter builds its own transport filter,
    /// which the report wizard sends with the report type.
    /// </summary>
    internal abstract class BLBaseRequestReportFilter : BLReportBaseFilter, IContextHelp
    {
        protected BLBaseRequestReportFilter()
        {
        }

        /// <summary>
        /// Only the server is kept: each filter builds its fields in its own constructor, and the
        /// base constructor that takes the server would build every selector field from a
        /// selector attribute these fields do not carry.
        /// </summary>
        protected BLBaseRequestReportFilter(IServer server)
        {
            TargetServer = server;
        }

        protected BLSessionData SessionData => SessionDataCache.Instance[TargetServer];

        protected BLConstants Constants => SessionData.Constants;

        /// <summary>
        /// Filters without a help page give null.
        /// </summary>
        public virtual WebDocPage WebDocPage => null;

        /// <summary>
        /// Property order for the layout editor. Filters edited by their own control list none.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[0];
        }

        public abstract TReportFilter CreateTransport();

        public override object GetTransport()
        {
            return CreateTransport();
        }
    }
}
