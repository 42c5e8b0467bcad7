/*
 * Collects the search criteria for agent-to-agent transfers and converts them into a
 * TAgentToAgentTransferFilter for the server. Each criterion is a plain field behind a property
 * shown in the filter panel. GetTransport reads the fields at call time, so it reflects whatever
 * values are set when it is called. Logins are sent as masks, the type selector as a GUID array,
 * and date and amount as ranges, each through its own TLConverter helper. Derived filters, such as
 * the per-agent one, reuse these properties but build their own transport.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters.Initiator;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.TransfersToAgents
{
	[Serializable, Paging, ClassVersion("1.9")]
	internal class BLTransfersToAgentFilter : BLMultiCashWalletFilter
	{
		private BLDateTimeRange datePeriod;
		private InitiatorFilters initiatorFilters;
        private string agentLogin;
        private string refAgentLogin;

        /// <summary>
        /// Uses the same DYID_TRANSFER_DIRECTION_TYPES dictionary name that the report rows pass
        /// when converting their transfer direction.
        /// </summary>
        [DictionarySelector("DYID_TRANSFER_DIRECTION_TYPES", true)]
		private ListSelector transfersType;
		private BLDecimalRange amount;
        private FaceFilter networks;

        protected BLTransfersToAgentFilter(IServer server)
			: base(server)
		{ }

		protected BLTransfersToAgentFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
		{
		}

		protected BLTransfersToAgentFilter()
		{
		}

		public override object GetTransport()
		{
			// AgentLogin feeds agentLoginMask and RefAgentLogin feeds refAgentLoginMask; their
			// display labels call them Referrer and Referred agent.
			var ret = new TAgentToAgentTransferFilter
			{
                agentLoginMask = TLConverter.PrepareString(agentLogin),
                refAgentLoginMask = TLConverter.PrepareString(refAgentLogin),
				initiators = ConvertInitiatorFilters(InitiatorFilters),
				datePeriod = TLConverter.PrepareDateRange(datePeriod, false),
				transferDirection = TLConverter.PrepareGUIDArray(transfersType),
				amountRange = TLConverter.PrepareDecimalRange(amount),
                faces = TLConverter.PrepareNetworkNamesArray(networks)
            };
			// The transport is complete before InitFilter receives it, so any values the base
			// writes are applied on top of these fields.
			InitFilter(ret);
			return ret;
		}

		[FilterCategory, DisplayText("Date period")]
		public BLDateTimeRange DatePeriod
		{
			get
			{
				return datePeriod;
			}
			set
			{
				datePeriod = value;
			}
		}

		[FilterCategory, DisplayText("Initiator"), EditMaskString(EditMaskKeys.Login), InitiatorTypes(InitiatorType.Admin, InitiatorType.Agent)]
		public InitiatorFilters InitiatorFilters
		{
			get
			{
				return initiatorFilters;
			}
			set
			{
				initiatorFilters = value;
			}
		}

        [FilterCategory, DisplayText("Referrer"), EditMaskString(EditMaskKeys.Login)]
        public string AgentLogin
        {
            get
            {
                return agentLogin;
            }
            set
            {
                agentLogin = value;
            }
        }

        [FilterCategory, DisplayText("Referred agent"), EditMaskString(EditMaskKeys.Login)]
		public string RefAgentLogin
		{
			get
			{
				return refAgentLogin;
			}
			set
			{
				refAgentLogin = value;
			}
		}

		[FilterCategory, DisplayText("Type")]
		public ListSelector TransfersType
		{
			get
			{
				return transfersType;
			}
			set
			{
				transfersType = value;
			}
		}

		[FilterCategory, DisplayText("Amount"), EditMaskString(EditMaskKeys.Money)]
		public BLDecimalRange Amount
		{
			get
			{
				return amount;
			}
			set
			{
				amount = value;
			}
		}

        [FilterCategory, DisplayText("Face")]
        public FaceFilter Networks
        {
            get
            {
                return networks;
            }
            set
            {
                networks = value;
            }
        }

        /// <summary>
        /// Wallets is not a property of this class; it comes from the base filter and is placed
        /// second.
        /// </summary>
        public override string[] GetOrderProperties()
		{
			return new[] { "DatePeriod", "Wallets", "InitiatorFilters", "AgentLogin", "RefAgentLogin", "TransfersType", "Amount", "Networks" };
		}
	}
}
