/*
 * Holds the criteria a user enters for the deposit history report and turns them into a
 * TDepositFilter transport for the server. Each criterion is a property backed by a private field.
 * Selector fields carry a DictionarySelector attribute that names the dictionary supplying their
 * choices. GetTransport passes every field through a TLConverter preparation helper, converts
 * initiators and player attributes, and then hands the built object to InitFilter from the base
 * period filter. The serialization constructor restores saved filter state through the base class,
 * and GetOrderProperties sets the order in which criteria appear.
 */
using System;
using System.Runtime.Serialization;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters.Initiator;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes.Filters;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Deposits
{
    [Serializable]
    [Paging]
    [ClassVersion("1.16")]
    internal class BLDepositFilter : BLWalletsRepPeriodFilter
    {
        /// <summary>
        /// The server passed here is later used as Server in GetTransport to convert player
        /// attribute selections.
        /// </summary>
        protected BLDepositFilter(IServer server)
            : base(server)
        {
        }
        
        /// <summary>
        /// Deserialization constructor that forwards the stored data to the base and restores
        /// nothing itself.
        /// </summary>
        protected BLDepositFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        protected BLDepositFilter()
        {
        }

        /// <summary>
        /// Free text with an alphanumeric mask; PrepareString processes it when the transport is
        /// built, like the other text criteria.
        /// </summary>
        private string externalId;
        [FilterCategory]
        [DisplayText("External ID")]
        [EditMaskString(EditMaskKeys.Alphanumerical)]
        public string ExternalId
        {
            get
            {
                return this.externalId;
            }
            set
            {
                this.externalId = value;
            }
        }

        /// <summary>
        /// Named networkNames, but it holds the face selection; PrepareNetworkNamesArray converts
        /// it into the transport's faces array.
        /// </summary>
        private FaceFilter networkNames;
        [FilterCategory]
        [DisplayText("Face")]
        public FaceFilter Network
        {
            get
            {
                return this.networkNames;
            }
            set
            {
                this.networkNames = value;
            }
        }


        /// <summary>
        /// Choices come from the SYNTH_PAYMENT_SYSTEMS dictionary, and the selected items are sent
        /// as a GUID array.
        /// </summary>
        [DictionarySelector("SYNTH_PAYMENT_SYSTEMS")]
        private ListSelector paymentSystemTypes;
        [FilterCategory]
        [DisplayText("Payment systems")]
        public ListSelector PaymentSystemTypes
        {
            get
            {
                return this.paymentSystemTypes;
            }
            set
            {
                this.paymentSystemTypes = value;
            }
        }

        
        /// <summary>
        /// A null value means no short ID criterion. The value goes to the transport unchanged,
        /// while the string fields go through PrepareString.
        /// </summary>
        private int? shortId;
        [FilterCategory]
        [DisplayText("Short ID")]
        [Feature(FeatureKeys.SHORT_ID)]
        [EditMaskString(EditMaskKeys.UnsingedNatural)]
        public int? ShortId
        {
            get
            {
                return this.shortId;
            }
            set
            {
                this.shortId = value;
            }
        }

        private string userLogin;
        [FilterCategory]
        [DisplayText("User")]
        [EditMaskString(EditMaskKeys.UserLogin)]
        public string UserLogin
        {
            get
            {
                return this.userLogin;
            }
            set
            {
                this.userLogin = value;
            }
        }

        
        /// <summary>
        /// Choices come from the SYNTH_PLAYER_AND_AGENT_USER_TYPE dictionary; the property is shown
        /// under the AGENTS feature key.
        /// </summary>
        [DictionarySelector("SYNTH_PLAYER_AND_AGENT_USER_TYPE")]
        private ListSelector userTypes;
        [FilterCategory]
        [DisplayText("User type")]
        [Feature(FeatureKeys.AGENTS)]
        public ListSelector UserTypes
        {
            get
            {
                return this.userTypes;
            }
            set
            {
                this.userTypes = value;
            }
        }

        
        /// <summary>
        /// The AdminPermission attribute on this property ties it to a permission for showing the
        /// whole payment means number instead of its last four symbols.
        /// </summary>
        private string paymentMeansNumber;
        [FilterCategory]
        [DisplayText("Payment means number")]
        [EditMaskString(EditMaskKeys.Alphanumerical)]
        [AdminPermission("Show whole payment means number (instead of 4 last symbols)")]
        public string PaymentMeansNumber
        {
            get
            {
                return this.paymentMeansNumber;
            }
            set
            {
                this.paymentMeansNumber = value;
            }
        }

        /// <summary>
        /// ConvertInitiatorFilters turns this into the transport's initiators. The attribute on the
        /// property offers five initiator kinds: admin, player, agent, affiliate and remote system.
        /// </summary>
        private InitiatorFilters initiatorFilters;

        [FilterCategory]
        [DisplayText("Initiator")]
        [EditMaskString(EditMaskKeys.UserLogin)]
        [InitiatorTypes(InitiatorType.Admin, InitiatorType.Player, InitiatorType.Agent, InitiatorType.Affiliate, InitiatorType.RemoteSystem)]
        public InitiatorFilters InitiatorFilters
        {
            get { return initiatorFilters; }
            set { initiatorFilters = value; }
        }

        /// <summary>
        /// Entered as text under a GUID mask, then turned into a GUID by PrepareGuid when the
        /// transport is built.
        /// </summary>
        private string internalId;
        [FilterCategory]
        [DisplayText("Internal ID")]
        [EditMaskString(EditMaskKeys.GUID)]
        public string InternalId
        {
            get
            {
                return this.internalId;
            }
            set
            {
                this.internalId = value;
            }
        }

        /// <summary>
        /// Choices come from the DYID_TRANSACTION_STATUSES dictionary.
        /// </summary>
        [DictionarySelector("DYID_TRANSACTION_STATUSES")]
        private ListSelector statuses;
        [FilterCategory]
        [DisplayText("Status")]
        public ListSelector Statuses
        {
            get
            {
                return this.statuses;
            }
            set
            {
                this.statuses = value;
            }
        }

        /// <summary>
        /// These two selectors have no backing field. Their States are combined into a single
        /// playerAttributes value on the transport.
        /// </summary>
        [FilterCategory]
        [DisplayText("Player attributes")]
        public PlayerAttributesMultiSelector PlayerAttributes { get; set; }

        [FilterCategory]
        [DisplayText("Favorite game")]
        public FavoriteGameMultiSelector FavoriteGame { get; set; }

        /// <summary>
        /// Builds the transport in one initializer from the field values current at call time.
        /// PlayerAttributes.States and FavoriteGame.States are read here, so both selectors must
        /// already be set.
        /// </summary>
        public override object GetTransport()
        {
            var transport = new TDepositFilter()
            {
                faces = TLConverter.PrepareNetworkNamesArray(networkNames),
                paymentSystemTypes = TLConverter.PrepareGUIDArray(paymentSystemTypes),
                shortId = shortId,
                userLogin = TLConverter.PrepareString(userLogin),
                externalId = TLConverter.PrepareString(externalId),
                userTypes = TLConverter.PrepareGUIDArray(userTypes),
                paymentMeansNumber = TLConverter.PrepareString(paymentMeansNumber),
                internalId = TLConverter.PrepareGuid(internalId),
                initiators = ConvertInitiatorFilters(this.InitiatorFilters),
                statuses = TLConverter.PrepareGUIDArray(statuses),
                playerAttributes =
                    new PlayerAttributesFilterConverter(this.Server).ConvertToTransport(PlayerAttributes.States, FavoriteGame.States)
            };

            // InitFilter runs after the initializer and receives the populated transport, so
            // base-class criteria are added to the same object before it is returned.
            InitFilter(transport);

            return transport;
        }

        /// <summary>
        /// Criteria are ordered by property name. ReportPeriodWithTime and Wallets are not declared
        /// in this class.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[] { 
                "ReportPeriodWithTime", 
                "Wallets", 
                "UserTypes", 
                "UserLogin",
                "ShortId",
                "PaymentSystemTypes",
                "PaymentMeansNumber", 
                "Statuses", 
                "PlayerAttributes",
                "FavoriteGame",
                "InternalId", 
                "ExternalId",
                "InitiatorFilters",
                "Network"
            };
        }
    }
}
