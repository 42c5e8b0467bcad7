/*
 * A paged, serializable filter for the agent revenue-from-players report. It keeps all criteria
 * handling in ReferredPlayersReportFilter and only picks the transport type that is sent to the
 * server.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Referring;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.ReferredPlayers
{
    [Serializable]
    [Paging]
    [ClassVersion("1.5")]
    internal class BLAgentRevenueFromPlayersFilter : ReferredPlayersReportFilter
    {
        #region Constructors

        protected BLAgentRevenueFromPlayersFilter()
        {
        }

        protected BLAgentRevenueFromPlayersFilter(IServer server) : base(server) { }

        /// <summary>
        /// Serialization constructor; the base class restores the state.
        /// </summary>
        protected BLAgentRevenueFromPlayersFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx) { }
        #endregion

        #region Methods
        public override object GetTransport()
        {
            // A TAgentRevenueFromPlayersFilter is created here, so the server receives this
            // report's filter type while InitFilter fills in the shared fields.
            TBaseFilter filter = new TAgentRevenueFromPlayersFilter();
            InitFilter(filter);
            return filter;
        }
        #endregion
    }
}
