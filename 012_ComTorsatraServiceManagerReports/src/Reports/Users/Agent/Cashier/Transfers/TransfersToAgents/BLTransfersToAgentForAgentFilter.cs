/*
 * Narrows the agent-transfer filter to a given set of agents supplied through Ids. Its
 * GetTransport builds a new transport holding only the referred-agent mask, the initiators, the
 * transfer types and the agent ids. The column order lists just those inputs plus Wallets.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters.Initiator;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.TransfersToAgents
{
	[Serializable, Paging, ClassVersion("1.5")]
	internal class BLTransfersToAgentForAgentFilter : BLTransfersToAgentFilter, IGUIDListFilter
	{
		[NonSerialized]
		private BLGUIDList agentIds;

		public BLTransfersToAgentForAgentFilter(IServer server)
			: base(server)
		{
		}

		protected BLTransfersToAgentForAgentFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
		{
		}

		protected BLTransfersToAgentForAgentFilter()
		{
		}

		public override object GetTransport()
		{
			var ret = new TAgentToAgentTransferFilter
			{
				refAgentLoginMask = TLConverter.PrepareString(RefAgentLogin),
				initiators = ConvertInitiatorFilters(InitiatorFilters),
				transferDirection = TLConverter.PrepareGUIDArray(TransfersType, false, false),
				agentIds = TLConverter.PrepareGUIDArray(agentIds)
			};
			InitFilter(ret);
			return ret;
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
			// Lists only four inputs; DatePeriod, AgentLogin, Amount and Networks from the base
			// are not included.
			return new[] { "Wallets", "InitiatorFilters", "RefAgentLogin", "TransfersType" };
		}
	}
}
