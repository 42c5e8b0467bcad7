/*
 * Provides the agent-scoped versions of the agent-to-player transfer row and filter. The row shows
 * a link to the player, with plain initiator and agent columns. The filter narrows the search to a
 * list of agent ids supplied through IGUIDListFilter. It builds its own transport and shows a
 * shorter set of fields.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.TransfersFromAgent;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.TransfersToPlayers
{
    [ClassVersion("1.9")]
    [Serializable]
    internal class BLTransfersToPlayerForAgent : BLBaseTransfersToPlayer
    {
        protected BLTransfersToPlayerForAgent()
        {
        }

        protected BLTransfersToPlayerForAgent(TAgentToPlayerTransfer obj, IServer server) : base(obj, server)
        {
        }

        [DisplayText("Player")]
        [ShowLinkButton(false)]
        public PlayerExplorerLink PlayerLoginLink => new PlayerExplorerLink(Player);

        public override string DefaultExplorer
        {
            get
            {
                // Points to PlayerLogin here, whereas the derived BLTransfersToPlayer returns
                // AgentLogin.
                return nameof(PlayerLogin);
            }
        }

        public override string GetCaption()
        {
            return "Transfers to Players";
        }

        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(InitiatorLogin),
                nameof(TransferId),
                nameof(Date),
                nameof(AgentLogin),
                nameof(ShortId),
                nameof(PlayerLoginLink),
                nameof(TransfersType),
                nameof(Amount),
                nameof(Comment),
            };
        }
    }

    [Paging()]
    [Serializable()]
    [ClassVersion("1.6")]
    internal class BLTransfersToPlayerForAgentFilter : BLTransfersToPlayerFilter, IGUIDListFilter
    {
        /// <summary>
        /// Set from outside through Ids, and left out of default serialization like the base's
        /// transfer id.
        /// </summary>
        [NonSerialized]
        private BLGUIDList agentIds;

        protected BLTransfersToPlayerForAgentFilter()
        {
        }

        public BLTransfersToPlayerForAgentFilter(IServer server) : base(server)
        {
        }

        protected BLTransfersToPlayerForAgentFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        public override object GetTransport()
        {
            // Sends agentIds where the base GetTransport sets faces, then fills the shared
            // criteria through InitFilter.
            var obj = new TAgentToPlayerTransferFilter
            {
                agentIds = TLConverter.PrepareGUIDArray(agentIds)
            };
            InitFilter(obj);
            return obj;
        }

        public BLGUIDList Ids
        {
            get
            {
                return agentIds;
            }
            set
            {
                agentIds = value;
            }
        }

        public override string[] GetOrderProperties()
        {
            // Date, agent, face and amount are absent from this order, but InitFilter still sends
            // their stored values to the server.
            return new[]
                   {
                       nameof(Wallets),
                       nameof(TransferId),
                       nameof(InitiatorFilters),
                       nameof(PlayerLogin),
                       nameof(PlayerShortId),
                       nameof(TransfersType),
                   };
        }
    }
}
