/*
 * Filter for the losers statistics report, holding face, player login, short ID and currency
 * selections alongside the inherited reporting period. GetTransport converts these into a
 * TPlayerStatisticsFilter for the server. Face names and wallet go through TLConverter. Login and
 * short ID each get a new transport object filled from their upload filter data. InitFilter runs
 * last on the assembled object. GetOrderProperties returns an ordered list of the filter's
 * property names.
 */
using System;
using System.Runtime.Serialization;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Statistics.LosersList
{
    /// <summary>
    /// Player statistics filter.
    /// </summary>
    [Serializable]
    [Paging]
    [ClassVersion("1.7")]
    internal class BLPlayerStatisticsFilter : BLRepPeriodWithTimeFilter
    {
        #region Variables

        private FaceFilter networkNames;
        [QueryFilterSelector(QueryFilterTypeKey.PlayerLogin)]
        private UploadFilterData<string> playerLogin;
        [QueryFilterSelector(QueryFilterTypeKey.PlayerShortId)]
        private UploadFilterData<int?> playerShortId;
        [GeneralCurrencySelector(false)]
        private WalletGroupedSingleSelector wallet;

        #endregion Variables

        #region Constructors

        /// <summary>
        /// All three constructors only forward to the base and set none of this class's fields. The
        /// SerializationInfo one matches the signature used for custom deserialization of this
        /// [Serializable] type.
        /// </summary>
        protected BLPlayerStatisticsFilter(IServer server) : base(server)
        {
        }

        protected BLPlayerStatisticsFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        protected BLPlayerStatisticsFilter()
        {
        }

        #endregion

        #region Properties

        [FilterCategory]
        [DisplayText("Face")]
        public FaceFilter Network
        {
            get => networkNames;
            set => networkNames = value;
        }

        [FilterCategory]
        [DisplayText("Player")]
        [EditMaskString(EditMaskKeys.ALL)]
        [UploadFilterDataText("logins")]
        public UploadFilterData<string> PlayerLogin
        {
            get => playerLogin;
            set => playerLogin = value;
        }

        [FilterCategory]
        [DisplayText("Short ID")]
        [EditMaskString(EditMaskKeys.NUMBER)]
        [UploadFilterDataText("short IDs")]
        [Feature(FeatureKeys.SHORT_ID)]
        public UploadFilterData<int?> PlayerShortId
        {
            get => playerShortId;
            set => playerShortId = value;
        }

        [FilterCategory]
        [DisplayText("Currency")]
        [Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
        public WalletGroupedSingleSelector Wallet
        {
            get => wallet;
            set => wallet = value;
        }

        #endregion

        public override object GetTransport()
        {
            // login and shortId start as new transport objects so SetUploadFilterData has an
            // instance to write each upload filter into.
            var filter = new TPlayerStatisticsFilter
            {
                networkNames = TLConverter.PrepareNetworkNamesArray(networkNames),
                wallet = TLConverter.PrepareSelected(wallet),
                login = new TPlayerLogin(),
                shortId = new TPlayerShortId()
            };

            SetUploadFilterData(PlayerLogin, filter.login);
            SetUploadFilterData(PlayerShortId, filter.shortId);

            // InitFilter from the base class runs only after this class's own fields are filled
            // in.
            InitFilter(filter);
            return filter;
        }

        public override string[] GetOrderProperties()
        {
            // Entries match property names. ReportPeriodWithTime is not declared in this class.
            return new[]
            {
                "Wallet",
                "ReportPeriodWithTime",
                "Network",
                "PlayerLogin",
                "PlayerShortId"
            };
        }
    }
}
