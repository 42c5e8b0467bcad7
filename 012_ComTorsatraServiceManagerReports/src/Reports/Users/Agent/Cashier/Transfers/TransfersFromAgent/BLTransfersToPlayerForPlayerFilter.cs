/*
 * Filter for transfers to one or more specific players. It inherits the player-transfer filter and
 * implements IGUIDListFilter, so a caller supplies the player GUIDs through Ids. GetTransport then
 * turns them into a TAgentToPlayerTransferFilter.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters.Initiator;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.TransfersToPlayers;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.TransfersFromAgent
{
    [Serializable, Paging, ClassVersion("1.6")]
    internal class BLTransfersToPlayerForPlayerFilter : BLTransfersToPlayerFilter, IGUIDListFilter
    {
        [NonSerialized]
        private BLGUIDList playerIds;

        protected BLTransfersToPlayerForPlayerFilter(IServer server)
            : base(server)
        { }

        protected BLTransfersToPlayerForPlayerFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        protected BLTransfersToPlayerForPlayerFilter()
        {
        }

        public override object GetTransport()
        {
            var ret = new TAgentToPlayerTransferFilter { playerIds = TLConverter.PrepareGUIDArray(playerIds) };
            // InitFilter runs after playerIds is assigned and receives the same object, so
            // anything it writes is applied on top of this transport.
            InitFilter(ret);
            return ret;
        }

        public BLGUIDList Ids
        {
            get { return playerIds; }
            set { playerIds = value; }
        }

        public override string[] GetOrderProperties()
        {
            return new[] { "DatePeriod", "Wallets", "TransferId", "InitiatorFilters", "AgentLogin", "TransfersType", "Amount" };
        }
    }
}
