/*
 * Abstract base for the currency exchange filters. It holds the date range, money type, wallet
 * filter type, user logins and an optional ID list. GetTransport builds a TCurrencyExchangeFilter
 * from these, copies the user login data into it, and then calls the virtual InitFilter so
 * subclasses can add their own fields. Wallets is abstract, so each subclass declares its own
 * backing field with its own selector attribute.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.CurrencyExchanges
{
    internal abstract class BaseCurrencyExchangeReportFilter : BLReportBaseFilter, IGUIDListFilter
    {
        protected BaseCurrencyExchangeReportFilter(IServer server) : base(server)
        {
        }

        protected BaseCurrencyExchangeReportFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        /// <summary>
        /// The order of steps matters: userLogin must exist as an object before SetUploadFilterData
        /// fills it, and InitFilter runs last so that subclass overrides receive a filter whose
        /// base fields are already set.
        /// </summary>
        public override object GetTransport()
        { 
            var filter = new TCurrencyExchangeFilter
            {
                userLogin = new TPlayerLogin(),
                pocketType = TLConverter.PrepareGUIDArray(pocketType),
                wallets = TLConverter.PrepareGUIDArray(Wallets.GetSelectedIds()),
                walletsFilterType = TLConverter.PrepareSelected(walletsFilterType),
                reportPeriod = TLConverter.PrepareDateRange(dateRange),
                idList = TLConverter.PrepareGUIDArray(ids)
            };

            SetUploadFilterData(UserLogin, filter.userLogin);
            InitFilter(filter);
            return filter;
        }

        [CommonCategory]
        [DisplayText("Money type")]
        public ListSelector PocketType
        {
            get { return pocketType; }
            set { pocketType = value; }
        }

        [CommonCategory]
        [DisplayText("User")]
        [EditMaskString(EditMaskKeys.PlayerLogin)]
        [UploadFilterDataText("logins")]
        public UploadFilterData<string> UserLogin
        {
            get { return userLogin; }
            set { userLogin = value; }
        }

        [CommonCategory]
        [DisplayText("Wallet type")]
        public TypesSelector WalletsFilterType
        {
            get { return walletsFilterType; }
            set { walletsFilterType = value; }
        }

        [CommonCategory]
        [DisplayText("Date period")]
        public BLDateTimeRange DateRange
        {
            get { return dateRange; }
            set { dateRange = value; }
        }

        /// <summary>
        /// Marked NonSerialized, so a filter rebuilt through the SerializationInfo constructor
        /// starts with no ID list until one is set through IGUIDListFilter.Ids.
        /// </summary>
        [NonSerialized]
        private BLGUIDList ids;
        /// <summary>
        /// An explicit interface implementation, so callers can reach the ID list only through an
        /// IGUIDListFilter reference.
        /// </summary>
        BLGUIDList IGUIDListFilter.Ids
        {
            get { return ids; }
            set { ids = value; }
        }

        /// <summary>
        /// GetTransport reads Wallets.GetSelectedIds, so every subclass must return a non-null
        /// selector here.
        /// </summary>
        public abstract WalletGroupedMultiSelector Wallets
        {
            get; set;
        }

        [DictionarySelector("DYID_CURRENCY_EXCHANGE_POCKET_TYPE", true)]
        private ListSelector pocketType;
        [QueryFilterSelector(QueryFilterTypeKey.PlayerLogin)]
        private UploadFilterData<string> userLogin;
        [DictionarySelector("DYID_CURRENCY_EXCHANGE_WALLET_FILTER_TYPE", true)]
        private TypesSelector walletsFilterType;
        private BLDateTimeRange dateRange;

        /// <summary>
        /// Subclasses that do not override this list, such as the agent filter, use this order.
        /// </summary>
        public override string[] GetOrderProperties()
        {
           return new[] { "DateRange", "Wallets", "WalletsFilterType", "UserLogin", "PocketType" };
        }

        protected BaseCurrencyExchangeReportFilter()
        {
        }
    }
}
