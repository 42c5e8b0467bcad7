/*
 * Describes a cashout request filter that adds player login, short ID, face, player attributes,
 * favorite game and initiator criteria to those BLCashoutFilter already carries. GetTransport
 * creates an empty TAccCashoutFilter and hands it to InitFilter. InitFilter fills the fields
 * defined here, then passes the same object to the base InitFilter for the shared fields.
 * GetOrderProperties returns the filter property names in a fixed order.
 */
using System;
using System.Data.SqlTypes;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters.Initiator;
using PPSF = Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Cashouts;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts
{
    [Serializable, Paging, ClassVersion("1.15")]
    class BLAccCashoutFilter : BLCashoutFilter
    {
        /// <summary>
        /// Each UploadFilterData holds the values for one criterion. InitFilter copies them into
        /// the transport's login and shortId objects through SetUploadFilterData.
        /// </summary>
        [QueryFilterSelector(QueryFilterTypeKey.PlayerLogin)]        
        UploadFilterData<string> user;

        [QueryFilterSelector(QueryFilterTypeKey.PlayerShortId)] 
        UploadFilterData<int?> playerShortId;

        protected BLAccCashoutFilter()
            : base()
        {
        }

        public BLAccCashoutFilter(IServer server)
            : base(server)
        {
        }

        /// <summary>
        /// Passes straight to the base, so restoring state after deserialization is left to
        /// BLCashoutFilter.
        /// </summary>
        protected BLAccCashoutFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        [FilterCategory]
        [DisplayText("User")]
        [EditMaskString(EditMaskKeys.PARTIAL_STRING)]
        [UploadFilterDataText("logins")]
        public UploadFilterData<string> User
        {
            get { return user; }
            set { user = value; }
        }

        [FilterCategory]
        [DisplayText("Short ID")]
        [Feature(FeatureKeys.SHORT_ID)]
        [EditMaskString(EditMaskKeys.INT_32)]
        [UploadFilterDataText("short IDs")]
        public UploadFilterData<int?> PlayerShortId
        {
            get { return playerShortId; }
            set { playerShortId = value; }
        }

        FaceFilter networkNames;
        [FilterCategory]
        [DisplayText("Face")]
        public FaceFilter Network
        {
            get { return networkNames; }
            set { networkNames = value; }
        }

        [FilterCategory]
        [DisplayText("Player attributes")]
        public PPSF.PlayerAttributesMultiSelector PlayerAttributes { get;  set; }

        [FilterCategory]
        [DisplayText("Favorite game")]
        public PPSF.FavoriteGameMultiSelector FavoriteGame { get; set; }

        /// <summary>
        /// Both accessors use the inherited field initiatorFilters. InitiatorTypes lists five
        /// initiator kinds for this property.
        /// </summary>
        [FilterCategory]
        [DisplayText("Initiator")]
        [EditMaskString(EditMaskKeys.INITIATOR)]
        [InitiatorTypes(InitiatorType.Admin,
            InitiatorType.Player,
            InitiatorType.Agent,
            InitiatorType.Affiliate,
            InitiatorType.RemoteSystem)]
        public InitiatorFilters InitiatorFilters
        {
            get { return initiatorFilters; }
            set { initiatorFilters = value; }
        }

        /// <summary>
        /// Expects a TAccCashoutFilter, and any other TBaseFilter makes the cast throw
        /// InvalidCastException. The login and shortId holders are created fresh before
        /// SetUploadFilterData fills them. The base call comes last, so the common fields are set
        /// on the same object, and its result is returned.
        /// </summary>
        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            TAccCashoutFilter filter = (TAccCashoutFilter)baseFilter;

            filter.login = new TPlayerLogin();
            // Faces come from the Face selector. Player attributes and favorite games are
            // converted together by one converter built on the current Server.
            filter.faces = TLConverter.PrepareNetworkNamesArray(networkNames);
            filter.playerAttributes = new PlayerAttributesFilterConverter(Server).ConvertToTransport(
                PlayerAttributes.States, FavoriteGame.States);

            filter.shortId = new TPlayerShortId();

            SetUploadFilterData(User, filter.login);
            SetUploadFilterData(PlayerShortId, filter.shortId);

            return base.InitFilter(filter);
        }

        /// <summary>
        /// Creates a new transport object on each call. InitFilter fills it in place, and
        /// InitFilter's own return value is not used here.
        /// </summary>
        public override object GetTransport()
        {
            TAccCashoutFilter filter = new TAccCashoutFilter();
            InitFilter(filter);
            return filter;
        }

        /// <summary>
        /// Each entry equals a property name. Some, such as Wallets and CashoutId, are not declared
        /// in this class. The entries are plain strings, so the compiler does not catch a renamed
        /// property; the list must be updated by hand.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        public override string[] GetOrderProperties()
        {
            return new string[]
            {
                "ReportPeriodWithTime",
                "Wallets",
                "Network",
                "CashoutId",
                "User",
                "PlayerShortId",
                "InitiatorFilters",
                "Status",
                "PlayerAttributes",
                "FavoriteGame"
            };
        }
    }
}
