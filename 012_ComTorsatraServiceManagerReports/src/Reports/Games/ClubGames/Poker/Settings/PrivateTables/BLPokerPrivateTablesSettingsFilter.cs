/*
 * Filter sent with the request for private-table settings. It has no fields of its own, so
 * GetTransport only creates the matching transport filter and lets InitFilter fill in the
 * inherited fields. GetOrderProperties returns an empty array because there is nothing of its own
 * to order.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.PrivateTables
{
    [Serializable, Paging]
    [ClassVersion("1.0")]
    internal class BLPokerPrivateTablesSettingsFilter : BLReportBaseFilter
    {
        protected BLPokerPrivateTablesSettingsFilter(IServer server) : base(server)
        {
        }

        /// <summary>
        /// Deserialization constructor used because the filter is marked Serializable.
        /// </summary>
        protected BLPokerPrivateTablesSettingsFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        public override object GetTransport()
        {
            var transport = new TPokerPrivateTablesSettingsFilter();
            InitFilter(transport);
            return transport;
        }

        public override string[] GetOrderProperties()
        {
            return new string[] { };
        }

        protected BLPokerPrivateTablesSettingsFilter()
        {

        }
    }
}
