/*
 * Holds the criteria a user sets for a player summary report and turns them into a
 * TPlayersListFilter transport object. GetTransport creates the transport and passes it to
 * InitFilter, which copies each private field and several inherited properties into it through
 * TLConverter and similar helpers, then lets the base class InitFilter fill its own part. The
 * public properties expose the fields to the filter editor, with attributes that carry labels,
 * edit masks, value limits and feature keys. GetOrderProperties lists those property names by
 * string in display order.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Config;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.LevelsFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes.Filters;
using Com.Torsatra.ServiceManager.TransportLayer;
using CSharpFunctionalExtensions;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes;
using IContextHelp = Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.IContextHelp;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo
{
    [Serializable]
    [Paging]
    [ClassVersion("1.49")]
    internal class BLPlayerFilter : BLPlayerFilterBase, IContextHelp
    {
        /// <summary>
        /// Dictionary-backed status choices; unlike the other GUID selectors, it is converted with
        /// two extra false arguments to PrepareGUIDArray.
        /// </summary>
        [DictionarySelector("SYNTH_PLAYER_STATUS", true)]
        private ListSelector statusesSelector;

		private AliasSelector alias;

        private string affiliateLogin;

        private BLDateTimeRange regDate;

        private BLDecimalRange balanceAmount;

        private BLIntRangeFilter birthDayOfMonth;

        [DictionarySelector("DYID_MONTHS", false)]
        private ListSelector birthMonths;

        /// <summary>
        /// Currency choice, converted with PrepareSelected to a single selected value rather than a
        /// GUID array.
        /// </summary>
        [GeneralCurrencySelector(true)]
        private WalletGroupedSingleSelector wallet;

        private LevelsFilter playerLevel;

        private string phone;

        private string referredBy;

        private string ssn;

        /// <summary>
        /// The two labels name the choices shown for the news setting, whose Selected value is
        /// copied straight into the transport.
        /// </summary>
        [BooleanSelector("Allowed", "Denied")]
        private BooleanSelector receiveNews;

        [BooleanSelector("Yes", "No")]
        private BooleanSelector trusted;

        /// <summary>
        /// Country choice from a dictionary, converted with PrepareSelected like the wallet.
        /// </summary>
        [DictionarySelector("SYNTH_COUNTRIES_WITH_ALL", true)]
        private TypesSelector country;

        [DictionarySelector("DYID_PLAYER_SEXTYPE", false)]
        private ListSelector sex;

        private BLDateTimeRange lastVisitDate;

        private string registrationPromoCode;

        private PlayerAttributesMultiSelector playerAttributes;

        private FavoriteGameMultiSelector favoriteGameAttributes;

        /// <summary>
        /// Binds the filter to a server through the base class; the inherited Server and
        /// TargetServer used in InitFilter come from there.
        /// </summary>
        protected BLPlayerFilter(IServer server)
            : base(server)
        {
        }

        /// <summary>
        /// Deserialization constructor for the Serializable class; it only forwards to the base, so
        /// the fields declared here get their values from the base's handling of the stream.
        /// </summary>
        protected BLPlayerFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        /// <summary>
        /// Leaves every field at its default null, so the selectors that InitFilter reads directly
        /// must be assigned before a transport is built.
        /// </summary>
        protected BLPlayerFilter()
        {
        }

        /// <summary>
        /// The value returned by InitFilter is not used; the method returns its own transport
        /// instance, which InitFilter fills in place.
        /// </summary>
        public override object GetTransport()
        {
            var transport = new TPlayersListFilter();

            InitFilter(transport);

            return transport;
        }

        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            // The explicit cast means any argument that is not a TPlayersListFilter throws
            // InvalidCastException before any field is written.
            var filter = (TPlayersListFilter)baseFilter;

            // The name, IP, network and group values come from properties inherited from
            // BLPlayerFilterBase rather than from fields of this class.
            filter.firstName = TLConverter.PrepareString(FirstName);
            filter.fullName = TLConverter.PrepareString(FullName);
            filter.ipAddress = TLConverter.PrepareString(IpAddress);
            filter.lastName = TLConverter.PrepareString(LastName);
            filter.networkNames = TLConverter.PrepareNetworkNamesArray(NetworkNames);
            filter.playerGroupGuids = TLConverter.PrepareGUIDArray(PlayerGroups);
            // PlayerGroups supplies both the GUID list above and these two flags, so it must be
            // set before conversion.
            filter.permanentlyIncludedInGroups = PlayerGroups.PermanentlyIncludedInGroups;
            filter.permanentlyExcludedFromGroups = PlayerGroups.PermanentlyExcludedFromGroups;
            // Alias is dereferenced twice without a check, so both the selector and its Value must
            // be set.
            filter.aliasFilterValue = Alias.Value.CreateTransport();
            filter.balanceAmount = TLConverter.PrepareDecimalRange(balanceAmount);
            // Registration and last-visit ranges are converted the same way, with the same false
            // flag.
            filter.regDate = TLConverter.PrepareDateRange(regDate, false);
            filter.statusesIdList = TLConverter.PrepareGUIDArray(statusesSelector, false, false);
            filter.birthMonths = TLConverter.PrepareGUIDArray(birthMonths);
            filter.wallet = TLConverter.PrepareSelected(wallet);
            filter.levelGuids = TLConverter.PrepareGUIDArray(playerLevel);
            // The phone is the one string that goes through PhoneUtils.CleanPhoneNumber with
            // TargetServer instead of TLConverter.PrepareString.
            filter.phone = PhoneUtils.CleanPhoneNumber(phone, TargetServer);
            filter.referringPlayerLogin = TLConverter.PrepareString(referredBy);
            filter.birthDayOfMonth = TLConverter.PrepareInRangeFilter(birthDayOfMonth);
            filter.ssn = TLConverter.PrepareString(ssn);
            filter.affiliateLogin = TLConverter.PrepareString(affiliateLogin);
            // Both boolean selectors pass their Selected value through unchanged, with no
            // converter.
            filter.receiveNews = receiveNews.Selected;
            filter.trusted = trusted.Selected;
            filter.country = TLConverter.PrepareSelected(country);
            filter.sexGuids = TLConverter.PrepareGUIDArray(sex);
            filter.lastVisitDate = TLConverter.PrepareDateRange(lastVisitDate, false);
            filter.registrationPromoCode = TLConverter.PrepareString(registrationPromoCode);
            // The clan ID is copied as a nullable int, so a blank field stays null in the
            // transport.
            filter.clanId = ClanShortId;
            filter.clanNameMask = TLConverter.PrepareString(ClanName);
            // Player attributes and favorite-game attributes are merged into one transport field
            // by a single converter call, which uses the inherited Server and not TargetServer.
            filter.attributes = new PlayerAttributesFilterConverter(Server).ConvertToTransport(PlayerAttributes.States, FavoriteGameAttributes.States);

            // Each of the four identity criteria gets a new transport object first, because
            // SetUploadFilterData fills the object it is given: AccountMask goes to login,
            // NickName to nickName, Email to email and ShortId to shortId.
            filter.login = new TPlayerLogin();
            SetUploadFilterData(AccountMask, filter.login);

            filter.nickName = new TPlayerNickname();
            SetUploadFilterData(NickName, filter.nickName);

            filter.email = new TPlayerEmail();
            SetUploadFilterData(Email, filter.email);

            filter.shortId = new TPlayerShortId();
            SetUploadFilterData(ShortId, filter.shortId);

            // The base runs after every field above is set, so if it writes any of the same
            // fields, its values are the ones kept.
            return base.InitFilter(baseFilter);
        }

		[DescriptionText("Player alias")]
		[FilterCategory]
		[DisplayText("Alias")]
		public AliasSelector Alias
		{
			get { return alias; }
			set { alias = value; }
		}

        [DescriptionText("Player balance amount range")]
        [FilterCategory]
        [DisplayText("Balance amount")]
        [EditMaskString(EditMaskKeys.CurrencyMask)]
        public BLDecimalRange BalanceAmount
        {
            get { return balanceAmount; }
            set { balanceAmount = value; }
        }

        [DescriptionText("Players registration date range")]
        [FilterCategory]
        [DisplayText("Registration")]
        public BLDateTimeRange RegDate
        {
            get { return regDate; }
            set { regDate = value; }
        }

        [FilterCategory]
        [DisplayText("Status")]
        public ListSelector StatusesSelector
        {
            get { return statusesSelector; }
            set { statusesSelector = value; }
        }

        /// <summary>
        /// Both birthday properties carry FeatureNot for DATA_ENCRYPTION, while the other
        /// restricted properties use Feature.
        /// </summary>
        [FilterCategory]
        [DisplayText("Birthday month")]
        [FeatureNot(FeatureKeys.DATA_ENCRYPTION)]
        public ListSelector BirthMonths
        {
            get { return birthMonths; }
            set { birthMonths = value; }
        }

        /// <summary>
        /// Together with the unsigned numeric mask, MinMax keeps each end of the day range between
        /// 1 and 31.
        /// </summary>
        [FilterCategory]
        [DisplayText("Birthday day")]
        [EditMaskString(EditMaskKeys.UnsignedNumeric)]
        [MinMax(1, 31)]
        [FeatureNot(FeatureKeys.DATA_ENCRYPTION)]
        public BLIntRangeFilter BirthDayOfMonth
        {
            get { return birthDayOfMonth; }
            set { birthDayOfMonth = value; }
        }

        /// <summary>
        /// Feature attributes here and on later properties tie each criterion to a feature key; the
        /// one on AffiliateLogin takes two keys joined by an operator.
        /// </summary>
        [FilterCategory]
        [DisplayText("Currency")]
        [Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
        public WalletGroupedSingleSelector Wallet
        {
            get { return wallet; }
            set { wallet = value; }
        }

        [FilterCategory]
        [DisplayText("Level")]
        [Feature(FeatureKeys.PLAYER_CP_LEVEL)]
        public LevelsFilter PlayerLevel
        {
            get { return playerLevel; }
            set { playerLevel = value; }
        }

        [FilterCategory]
        [DisplayText("Phone")]
        [EditMaskString(EditMaskKeys.Phone)]
        public string Phone
        {
            get { return phone; }
            set { phone = value; }
        }

        [FilterCategory]
        [DisplayText("Referred by")]
        [EditMaskString(EditMaskKeys.Login)]
        [Feature(FeatureKeys.P2P_REFERRING)]
        public string ReferredBy
        {
            get { return referredBy; }
            set { referredBy = value; }
        }

        [FilterCategory]
        [DisplayText("SSN")]
        [EditMaskString(EditMaskKeys.Ssn)]
        [Feature(FeatureKeys.SSN)]
        public string Ssn
        {
            get { return ssn; }
            set { ssn = value; }
        }

        /// <summary>
        /// FeatureOperator.Or means either AGENTS or AFFILIATE is enough.
        /// </summary>
        [FilterCategory]
        [DisplayText("Affiliate login")]
        [EditMaskString(EditMaskKeys.Login)]
        [Feature(FeatureOperator.Or, FeatureKeys.AGENTS, FeatureKeys.AFFILIATE)]
        public string AffiliateLogin
        {
            get { return affiliateLogin; }
            set { affiliateLogin = value; }
        }

        [FilterCategory]
        [DisplayText("Receive news")]
        public BooleanSelector ReceiveNews
        {
            get { return receiveNews; }
            set { receiveNews = value; }
        }

        [FilterCategory]
        [DisplayText("Trusted")]
        public BooleanSelector Trusted
        {
            get { return trusted; }
            set { trusted = value; }
        }

        [FilterCategory]
        [DisplayText("Country")]
        public TypesSelector Country
        {
            get { return country; }
            set { country = value; }
        }

        [FilterCategory]
        [DisplayText("Sex")]
        [Feature(FeatureKeys.SEX)]
        public ListSelector Sex
        {
            get { return sex; }
            set { sex = value; }
        }

        [FilterCategory]
        [DisplayText("Last visit")]
        public BLDateTimeRange LastVisitDate
        {
            get { return lastVisitDate; }
            set { lastVisitDate = value; }
        }

        [FilterCategory]
        [DisplayText("Registration promo code")]
        [Feature(FeatureKeys.PROMOTIONAL_CODES)]
        [EditMaskString(EditMaskKeys.PromoCode)]
        public string RegistrationPromoCode
        {
            get { return registrationPromoCode; }
            set { registrationPromoCode = value; }
        }

        /// <summary>
        /// Auto-property with no backing field, unlike most criteria here, so it is read in
        /// InitFilter by its property name.
        /// </summary>
        [FilterCategory]
        [DisplayText("Clan ID")]
        [EditMaskString(EditMaskKeys.ShortId)]
        [Feature(FeatureKeys.CLANS)]
        public int? ClanShortId { get; set; }

        [FilterCategory]
        [DisplayText("Clan name")]
        [EditMaskString(EditMaskKeys.PromoCode)]
        [Feature(FeatureKeys.CLANS)]
        public string ClanName { get; set; }

        [FilterCategory]
        [DisplayText("Player attributes")]
        public PlayerAttributesMultiSelector PlayerAttributes
        {
            get { return playerAttributes; }
            set { playerAttributes = value; }
        }

        [FilterCategory]
        [DisplayText("Favorite game")]
        public FavoriteGameMultiSelector FavoriteGameAttributes
        {
            get { return favoriteGameAttributes; }
            set { favoriteGameAttributes = value; }
        }

        /// <summary>
        /// Implements IContextHelp by returning one fixed page constant, whatever criteria are set.
        /// </summary>
        public WebDocPage WebDocPage
        {
            get
            {
                return Helpers.WebDocPages.DOCS_URL_FILTER_FROM_FILE;
            }
        }

        /// <summary>
        /// Property names are plain strings, so renaming a property here or in the base class needs
        /// the matching entry changed by hand, since the compiler will not catch it. The list mixes
        /// this class's properties with inherited ones such as NetworkNames, AccountMask and
        /// PlayerGroups. For example, Wallet comes first and AffiliateLogin last.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[]
            {
                "Wallet",
                "NetworkNames",
                "AccountMask",
				"Alias",
                "NickName",
                "Email",
                "ShortId",
                "FullName",
                "FirstName",
                "LastName",
                "Ssn",
                "BirthDayOfMonth",
                "BirthMonths",
                "Sex",
                "Phone",
                "Country",
                "IpAddress",
                "RegDate",
                "LastVisitDate",
                "BalanceAmount",
                "StatusesSelector",
                "PlayerAttributes",
                "FavoriteGameAttributes",
                "Trusted",
                "ReceiveNews",
                "PlayerLevel",
                "PlayerGroups",
                "ClanShortId",
                "ClanName",
                "RegistrationPromoCode",
                "ReferredBy",
                "AffiliateLogin"
            };
        }
    }
}
