/*
 * Defines the grid row and the search filter for transfers from agents to players.
 * BLTransfersToPlayer extends the agent-scoped row with agent, face and initiator columns.
 * BLTransfersToPlayerFilter holds the user's criteria as bindable properties. Its GetTransport
 * sets the selected faces on a new TAgentToPlayerTransferFilter, then InitFilter copies the
 * remaining criteria into it and passes it to the base class for the inherited ones.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters.Initiator;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.TransfersToPlayers
{
    [ClassVersion("1.13")]
    internal class BLTransfersToPlayer : BLTransfersToPlayerForAgent
    {
        protected BLTransfersToPlayer()
        {
        }

        protected BLTransfersToPlayer(TAgentToPlayerTransfer obj, IServer server) : base(obj, server)
        {
            // Network is copied from the agent once at construction; the property has no setter.
            Network = Agent.Network;
            // An agent initiator keeps the base's InitiatorLogin value. Any other initiator is
            // wrapped in a UserExplorerLink.
            if (initiator.IsAgent)
            {
                Initiator = InitiatorLogin;
            }
            else
            {
                Initiator = new UserExplorerLink(initiator);
            }
        }

        [CommonCategory]
        [DisplayText("Agent")]
        [ShowLinkButton(false)]
        public AgentExplorerLink AgentLoginLink => new AgentExplorerLink(Agent);

        [CommonCategory]
        [DisplayText("Face")]
        [Feature(FeatureKeys.FACES_ADMINS)]
        public string Network { get; }

        [CommonCategory]
        [DisplayText("Initiator")]
        [ShowLinkButton]
        public ExplorerLink Initiator { get; }

        public override string DefaultExplorer
        {
            get
            {
                // nameof keeps this string tied to the AgentLogin member at compile time.
                return nameof(AgentLogin);
            }
        }

        public override string GetCaption()
        {
            return "Transfers to Players";
        }

        public override string[] GetOrderProperties()
        {
            // Sets the column order, with Initiator first and Network last.
            return new[]
            {
                nameof(Initiator),
                nameof(TransferId),
                nameof(Date),
                nameof(AgentLoginLink),
                nameof(ShortId),
                nameof(PlayerLoginLink),
                nameof(TransfersType),
                nameof(Amount),
                nameof(Comment),
                nameof(Network),
            };
        }
    }

    [Paging()]
    [Serializable()]
    [ClassVersion("1.10")]
    internal class BLTransfersToPlayerFilter : BLMultiCashWalletFilter
    {
        private BLDateTimeRange datePeriod;
        private InitiatorFilters initiatorFilters;
        private string agentLogin;

        [QueryFilterSelector(QueryFilterTypeKey.PlayerLogin)]
        private UploadFilterData<string> playerLogin;

        [QueryFilterSelector(QueryFilterTypeKey.PlayerShortId)]
        private UploadFilterData<int?> playerShortId;
        private BLDecimalRange amount;

        /// <summary>
        /// The choices come from the transfer-direction dictionary, the same one the agent-to-agent
        /// transfer dialog loads.
        /// </summary>
        [DictionarySelector("DYID_TRANSFER_DIRECTION_TYPES", true)]
        private ListSelector transfersType;
        /// <summary>
        /// Unlike the other criteria fields, this one is marked NonSerialized, so default field
        /// serialization leaves it out.
        /// </summary>
        [NonSerialized]
        private BLBaseGUID transferId;
        private FaceFilter networks;

        protected BLTransfersToPlayerFilter()
        {
        }

        protected BLTransfersToPlayerFilter(IServer server) : base(server)
        {
        }

        /// <summary>
        /// This is the deserialization constructor; all restoring is left to the base class.
        /// </summary>
        protected BLTransfersToPlayerFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        [FilterCategory()]
        [DisplayText("Date period")]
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

        [FilterCategory()]
        [DisplayText("Agent")]
        [EditMaskString(EditMaskKeys.LOGIN)]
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

        [FilterCategory()]
        [DisplayText("Player")]
        [EditMaskString(EditMaskKeys.LOGINS)]
        [UploadFilterDataText("logins")]
        public UploadFilterData<string> PlayerLogin
        {
            get
            {
                return playerLogin;
            }
            set
            {
                playerLogin = value;
            }
        }

        [FilterCategory()]
        [DisplayText("Short ID")]
        [EditMaskString(EditMaskKeys.UNSIGNED_INT32S)]
        [UploadFilterDataText("short IDs")]
        [Feature(FeatureKeys.SHORT_ID)]
        public UploadFilterData<int?> PlayerShortId
        {
            get
            {
                return playerShortId;
            }
            set
            {
                playerShortId = value;
            }
        }

        [FilterCategory()]
        [DisplayText("Type")]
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

        [FilterCategory()]
        [DisplayText("Amount")]
        [EditMaskString(EditMaskKeys.DECIMALS)]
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

        [FilterCategory()]
        [DisplayText("Initiator")]
        [EditMaskString(EditMaskKeys.LOGIN)]
        [InitiatorTypes(InitiatorType.Admin, InitiatorType.Agent)]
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

        [FilterCategory]
        [DisplayText("Face")]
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
        /// The stored Guid is edited through its short string form. The getter formats it with
        /// GuidToShortString, and the setter parses the text back with StringToGuid.
        /// </summary>
        [FilterCategory()]
        [DisplayText("Transfer ID")]
        [EditMaskString(EditMaskKeys.OBJECT_ID)]
        public string TransferId
        {
            get
            {
                return BLHelper.GuidToShortString(transferId);
            }
            set
            {
                transferId = BLHelper.StringToGuid(value);
            }
        }

        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            // Accepts only a TAgentToPlayerTransferFilter; any other transport type makes the cast
            // throw InvalidCastException.
            var obj = (TAgentToPlayerTransferFilter)baseFilter;

            obj.agentLoginMask = TLConverter.PrepareString(agentLogin);
            obj.initiators = ConvertInitiatorFilters(InitiatorFilters);
            obj.datePeriod = TLConverter.PrepareDateRange(datePeriod);
            obj.transferDirection = TLConverter.PrepareGUIDArray(transfersType);
            obj.amountRange = TLConverter.PrepareDecimalRange(amount);
            obj.transferId = TLConverter.PrepareGuid(transferId);
            // Each call creates new TPlayerLogin and TPlayerShortId objects, which
            // SetUploadFilterData then fills from the uploaded logins and short IDs.
            obj.playerLogin = new TPlayerLogin();
            SetUploadFilterData(PlayerLogin, obj.playerLogin);
            obj.playerShortId = new TPlayerShortId();
            SetUploadFilterData(PlayerShortId, obj.playerShortId);

            // The base adds the inherited criteria last, and its result is returned.
            return base.InitFilter(baseFilter);
        }

        public override object GetTransport()
        {
            // Faces are set here rather than in InitFilter, so a subclass that overrides
            // GetTransport decides for itself whether to send them.
            var obj = new TAgentToPlayerTransferFilter
            {
                faces = TLConverter.PrepareNetworkNamesArray(networks)
            };
            InitFilter(obj);
            return obj;
        }

        public override string[] GetOrderProperties()
        {
            // Sets the order of the filter panel; Wallets comes from the base class.
            return new[]
            {
                nameof(DatePeriod) ,
                nameof(TransferId) ,
                nameof(Wallets) ,
                nameof(InitiatorFilters) ,
                nameof(AgentLogin) ,
                nameof(PlayerLogin),
                nameof(PlayerShortId),
                nameof(Networks) ,
                nameof(TransfersType),
                nameof(Amount)
            };
        }
    }
}
