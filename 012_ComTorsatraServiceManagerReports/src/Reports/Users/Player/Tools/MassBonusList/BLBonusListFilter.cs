/*
 * Holds the settings a user picks to select players for a mass bonus list and turns them into a
 * TBonusListFilter for the server. Each setting lives in a private field behind a property, and
 * the property's attributes give its caption, edit mask, category and feature key.
 * PlayerAttributes and FavoriteGame are the only auto-properties. GetTransport reads the fields,
 * passes each through a TLConverter helper and finishes by handing the result to the inherited
 * InitFilter. GetOrderProperties fixes the order of the named properties, and
 * GetLinkedMailingListType ties the filter to the MassPlayer email template type.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.LevelsFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.MailingList;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Tools.PlayerMailingList;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Tools.MassBonusList
{
    /// <summary>
    ///     BL Filter for Bonus List
    /// </summary>
    [Paging]
    [ClassVersion("1.17")]
    [Serializable]
    internal class BLBonusListFilter : BLMailingBaseFilter
    {
        #region Filter Values

        /// <summary>
        /// Backing fields for the properties below. GetTransport reads these fields directly rather
        /// than the properties, so each property is kept a plain pass-through.
        /// </summary>
        private BLDecimalRange balance;
        private BLIntRangeFilter birthDayOfMonth;

        /// <summary>
        /// Options come from the dictionary keyed DYID_MONTHS. The choice is sent as birthMonths
        /// through the one-argument PrepareGUIDArray.
        /// </summary>
        [DictionarySelector("DYID_MONTHS")]
        private ListSelector birthMonths;

        /// <summary>
        /// Labelled with the texts "Have deposit" and "Have no deposit". Only its Selected value
        /// reaches the transport, as hasDeposits.
        /// </summary>
        [BooleanSelector("Have deposit", "Have no deposit")]
        private BooleanSelector depositSelector;

        /// <summary>
        /// Like statusesSelector, its dictionary key is marked synthetic, and it is sent through
        /// PrepareGUIDArray with false, false.
        /// </summary>
        [DictionarySelector("SYNTH_ON_OFF", synthetic: true)]
        private ListSelector depositDeclinedStatus;

        private BLDecimalRange depositsSum;

        /// <summary>
        /// Uses the PlayerEmail query filter key. GetTransport copies it into a new TPlayerEmail
        /// through SetUploadFilterData rather than a TLConverter call.
        /// </summary>
        [QueryFilterSelector(QueryFilterTypeKey.PlayerEmail)]
        private UploadFilterData<string> email;

        /// <summary>
        /// Both date ranges, this one and haveOpennedAccount, go through PrepareDateRange with
        /// false as the second argument.
        /// </summary>
        private BLDateRange filterTimePeriod;
        private BLLongRange gameRounds;
        private BLDateRange haveOpennedAccount;
        private LevelsFilter levels;
        private BLLongRange notLoggedInFor;
        private BLLongRange numberOfDeposits;
        private BLLongRange numberOfWithdraws;
        /// <summary>
        /// Besides its GUID array, GetTransport reads PermanentlyIncludedInGroups and
        /// PermanentlyExcludedFromGroups straight off this selector.
        /// </summary>
        private PlayerGroupsSelector playerGroups;
        /// <summary>
        /// The only free-text setting; it is sent through PrepareString.
        /// </summary>
        private string registrationPromoCode;

        [DictionarySelector("DYID_PLAYER_SEXTYPE")]
        private ListSelector sex;

        /// <summary>
        /// Status options come from a synthetic dictionary. The chosen GUIDs are sent under the
        /// transport name userStatus.
        /// </summary>
        [DictionarySelector("SYNTH_MAILING_PLAYER_STATUS", synthetic: true)]
        private ListSelector statusesSelector;

        private BLLongRange totalLoses;
        private BLLongRange totalWins;
        private BLDecimalRange withdrawsSum;

        #endregion

        #region Constructors

        /// <summary>
        /// Private; it passes the server on to the base filter and sets nothing itself.
        /// </summary>
        private BLBonusListFilter(IServer server) : base(server) { }

        /// <summary>
        /// Deserialization constructor for the [Serializable] class. It forwards the
        /// SerializationInfo and context to the base constructor and sets no field of its own.
        /// </summary>
        protected BLBonusListFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx) { }
        /// <summary>
        /// Has no field initializers, so every selector starts null. The selectors must be assigned
        /// before GetTransport dereferences them.
        /// </summary>
        protected BLBonusListFilter() { }

        #endregion

        #region Properties

        /// <summary>
        ///     Filter status
        /// </summary>
        [FilterCategory]
        [DisplayText("Have deposit")]
        [Feature(Registrators.FeatureKeys.DEPOSITS)]
        public BooleanSelector DepositSelector
        {
            // GetTransport reads depositSelector.Selected directly, so a null assigned here makes
            // it throw NullReferenceException.
            get => depositSelector;
            set => depositSelector = value;
        }

        /// <summary>
        ///     Player status
        /// </summary>
        [FilterCategory]
        [DisplayText("Status")]
        public ListSelector StatusesSelector
        {
            // The chosen statuses travel to the server as userStatus, not under this property's
            // name.
            get => statusesSelector;
            set => statusesSelector = value;
        }

        /// <summary>
        /// Has no summary. It is tied to the DEPOSITS feature key, like DepositSelector and
        /// NumberOfDeposits.
        /// </summary>
        [FilterCategory]
        [DisplayText("Deposit declined")]
        [Feature(Registrators.FeatureKeys.DEPOSITS)]
        public ListSelector DepositDeclinedStatus
        {
            get => depositDeclinedStatus;
            set => depositDeclinedStatus = value;
        }

        /// <summary>
        ///     Filter Withdraws Sum
        /// </summary>
        [DescriptionText("Total withdrawal amount for period")]
        [FilterCategory]
        [DisplayText("Total withdrawal\namount for period")]
        [EditMaskString(EditMaskKeys.RealNumber)]
        public BLDecimalRange WithdrawsSum
        {
            // WithdrawsSum, DepositsSum and Balance are decimal ranges sent through
            // PrepareDecimalRange. The win, loss, count, round and login ranges are long ranges
            // sent through PrepareLongRange.
            get => withdrawsSum;
            set => withdrawsSum = value;
        }

        /// <summary>
        ///     Filter Total Wins
        /// </summary>
        [DescriptionText("Total wins for period")]
        [FilterCategory]
        [DisplayText("Total wins\nfor period")]
        [EditMaskString(EditMaskKeys.RealNumber)]
        public BLLongRange TotalWins
        {
            get => totalWins;
            set => totalWins = value;
        }

        /// <summary>
        ///     Filter Total Loses
        /// </summary>
        [DescriptionText("Total losses for period")]
        [FilterCategory]
        [DisplayText("Total losses\nfor period")]
        [EditMaskString(EditMaskKeys.RealNumber)]
        public BLLongRange TotalLoses
        {
            get => totalLoses;
            set => totalLoses = value;
        }

        /// <summary>
        ///     Filter Number Of Withdraws
        /// </summary>
        [DescriptionText("Number of withdrawals for period")]
        [OrderedCategory("Period Filters", 6)]
        [DisplayText("Number of withdrawals\nfor period")]
        [EditMaskString(EditMaskKeys.Number)]
        [Feature(Registrators.FeatureKeys.CASHOUTS)]
        public BLLongRange NumberOfWithdraws
        {
            // NumberOfWithdraws, NumberOfDeposits, GameRounds and FilterTimePeriod share
            // OrderedCategory "Period Filters" with the same index 6, instead of FilterCategory.
            get => numberOfWithdraws;
            set => numberOfWithdraws = value;
        }

        /// <summary>
        ///     Filter Number Of Deposits
        /// </summary>
        [DescriptionText("Number of deposits for period")]
        [OrderedCategory("Period Filters", 6)]
        [DisplayText("Number of deposits\nfor period")]
        [Feature(Registrators.FeatureKeys.DEPOSITS)]
        [EditMaskString(EditMaskKeys.Number)]
        public BLLongRange NumberOfDeposits
        {
            // Tied to DEPOSITS, while NumberOfWithdraws is tied to CASHOUTS.
            get => numberOfDeposits;
            set => numberOfDeposits = value;
        }

        /// <summary>
        ///     Filter Not Logged In For (days)
        /// </summary>
        [DescriptionText("Not logged in for")]
        [FilterCategory]
        [DisplayText("Not logged\nin for")]
        [EditMaskString(EditMaskKeys.Number)]
        public BLLongRange NotLoggedInFor
        {
            get => notLoggedInFor;
            set => notLoggedInFor = value;
        }

        /// <summary>
        /// A date range with no summary, converted the same way as FilterTimePeriod.
        /// </summary>
        [FilterCategory]
        [DisplayText("Have opened account")]
        public BLDateRange HaveOpennedAccount
        {
            get => haveOpennedAccount;
            set => haveOpennedAccount = value;
        }

        /// <summary>
        ///     Filter Game rounds
        /// </summary>
        [DescriptionText("Number of game rounds played for period")]
        [OrderedCategory("Period Filters", 6)]
        [DisplayText("Game rounds")]
        [EditMaskString(EditMaskKeys.Number)]
        public BLLongRange GameRounds
        {
            get => gameRounds;
            set => gameRounds = value;
        }

        /// <summary>
        ///     Filter Filter Time Period
        /// </summary>
        [DescriptionText("Filter time period")]
        [OrderedCategory("Period Filters", 6)]
        [DisplayText("Filter time\nperiod")]
        public BLDateRange FilterTimePeriod
        {
            get => filterTimePeriod;
            set => filterTimePeriod = value;
        }

        /// <summary>
        ///     Email filter.
        /// </summary>
        [FilterCategory]
        [DisplayText("Email")]
        [EditMaskString(EditMaskKeys.EmailAddresses)]
        [UploadFilterDataText("emails")]
        public UploadFilterData<string> Email
        {
            // GetTransport passes this property, not the email field, to SetUploadFilterData; both
            // refer to the same object.
            get => email;
            set => email = value;
        }

        /// <summary>
        ///     Filter Deposits Sum
        /// </summary>
        [DescriptionText("Total deposit amount for period")]
        [FilterCategory]
        [DisplayText("Total deposit amount\nfor period")]
        [EditMaskString(EditMaskKeys.RealNumber)]
        public BLDecimalRange DepositsSum
        {
            get => depositsSum;
            set => depositsSum = value;
        }

        /// <summary>
        ///     Filter Balance
        /// </summary>
        [FilterCategory]
        [DisplayText("Balance")]
        [EditMaskString(EditMaskKeys.RealNumber)]
        public BLDecimalRange Balance
        {
            get => balance;
            set => balance = value;
        }

        /// <summary>
        ///     Filter Birthday Day
        /// </summary>
        [FilterCategory]
        [DisplayText("Birthday day")]
        [EditMaskString(EditMaskKeys.IntegerNumber)]
        [MinMax(1, 31)]
        [FeatureNot(Registrators.FeatureKeys.DATA_ENCRYPTION)]
        public BLIntRangeFilter BirthDayOfMonth
        {
            // MinMax(1, 31) matches the days of a month. The range is sent through
            // PrepareInRangeFilter as birthDayOfMonth.
            get => birthDayOfMonth;
            set => birthDayOfMonth = value;
        }

        /// <summary>
        ///     Selection multiselect
        /// </summary>
        [FilterCategory]
        [DisplayText("Birthday month")]
        [FeatureNot(Registrators.FeatureKeys.DATA_ENCRYPTION)]
        public ListSelector BirthMonths
        {
            // BirthDayOfMonth and BirthMonths are the only properties marked FeatureNot, with
            // DATA_ENCRYPTION, the reverse of the Feature markers used elsewhere.
            get => birthMonths;
            set => birthMonths = value;
        }

        /// <summary>
        ///     Filters selection
        /// </summary>
        [FilterCategory]
        [DisplayText("Level")]
        [Feature(Registrators.FeatureKeys.PLAYER_CP_LEVEL)]
        public LevelsFilter Levels
        {
            // Sent as levelGuids through the one-argument PrepareGUIDArray.
            get => levels;
            set => levels = value;
        }

        /// <summary>
        ///     Filter Sex
        /// </summary>
        [FilterCategory]
        [DisplayText(@"Sex")]
        [Feature(Registrators.FeatureKeys.SEX)]
        public ListSelector Sex
        {
            get => sex;
            set => sex = value;
        }

        /// <summary>
        ///     Filter for registration promo code. Available feature PP-2555
        /// </summary>
        [FilterCategory]
        [DisplayText("Registration promo code")]
        [Feature(Registrators.FeatureKeys.PROMOTIONAL_CODES)]
        [EditMaskString(EditMaskKeys.Text)]
        public string RegistrationPromoCode
        {
            get => registrationPromoCode;
            set => registrationPromoCode = value;
        }
        /// <summary>
        ///     Filter for player groups
        /// </summary>
        [FilterCategory]
        [DisplayText("Player groups")]
        public PlayerGroupsSelector PlayerGroups
        {
            // GetTransport reads three values from this selector: its GUID array and the two
            // permanent include and exclude lists. It must therefore be non-null.
            get => playerGroups;
            set => playerGroups = value;
        }

        /// <summary>
        /// Has no backing field. Its States are merged with FavoriteGame.States into the single
        /// playerAttributes transport value.
        /// </summary>
        [FilterCategory]
        [DisplayText("Player attributes")]
        public PlayerAttributesMultiSelector PlayerAttributes { get; set; }

        /// <summary>
        /// Must be set before GetTransport, which reads FavoriteGame.States directly.
        /// </summary>
        [FilterCategory]
        [DisplayText("Favorite game")]
        public FavoriteGameMultiSelector FavoriteGame { get; set; }

        #endregion

        #region Overriding

        /// <summary>
        /// Builds the transport in one object initializer. Ranges, selectors and strings each pass
        /// through their TLConverter helper, and the letter template comes from the inherited
        /// templateId. The two attribute selectors are merged by a PlayerAttributesFilterConverter
        /// created for this Server. depositSelector, playerGroups, PlayerAttributes and
        /// FavoriteGame must be non-null, because their members are read directly.
        /// </summary>
        public override object GetTransport()
        {
            TBonusListFilter transportFilter =
                new TBonusListFilter
                {
                    balance = TLConverter.PrepareDecimalRange(balance),
                    depositsSum = TLConverter.PrepareDecimalRange(depositsSum),
                    notLoggedInFor = TLConverter.PrepareLongRange(notLoggedInFor),
                    filterTimePeriod = TLConverter.PrepareDateRange(filterTimePeriod, false),
                    gameRounds = TLConverter.PrepareLongRange(gameRounds),
                    haveOpennedAccount = TLConverter.PrepareDateRange(haveOpennedAccount, false),
                    numberOfDeposits = TLConverter.PrepareLongRange(numberOfDeposits),
                    numberOfWithdraws = TLConverter.PrepareLongRange(numberOfWithdraws),
                    totalLoses = TLConverter.PrepareLongRange(totalLoses),
                    totalWins = TLConverter.PrepareLongRange(totalWins),
                    withdrawsSum = TLConverter.PrepareDecimalRange(withdrawsSum),
                    letterTemplate = TLConverter.PrepareGuid(templateId),
                    hasDeposits = depositSelector.Selected,
                    userStatus = TLConverter.PrepareGUIDArray(statusesSelector, false, false),
                    depositDeclinedStatus = TLConverter.PrepareGUIDArray(depositDeclinedStatus, false, false),
                    birthMonths = TLConverter.PrepareGUIDArray(birthMonths),
                    birthDayOfMonth = TLConverter.PrepareInRangeFilter(birthDayOfMonth),
                    levelGuids = TLConverter.PrepareGUIDArray(levels),
                    playerSexGuids = TLConverter.PrepareGUIDArray(sex, false, false),
                    registrationPromoCode = TLConverter.PrepareString(registrationPromoCode),
                    playerGroupGuids = TLConverter.PrepareGUIDArray(playerGroups),
                    permanentlyIncludedInGroups = playerGroups.PermanentlyIncludedInGroups,
                    permanentlyExcludedFromGroups = playerGroups.PermanentlyExcludedFromGroups,
                    playerAttributes = new PlayerAttributesFilterConverter(Server).ConvertToTransport(PlayerAttributes.States, FavoriteGame.States)
                };

            // email is left out of the initializer. A fresh TPlayerEmail is created and
            // SetUploadFilterData fills it from the Email property.
            transportFilter.email = new TPlayerEmail();
            SetUploadFilterData(Email, transportFilter.email);

            // InitFilter from the base class runs on the fully built transport just before it is
            // returned.
            InitFilter(transportFilter);
            return transportFilter;
        }

        /// <summary>
        /// Reads the MassPlayer email template type from the session constants cached for this
        /// filter's Server.
        /// </summary>
        public override BLBaseGUID GetLinkedMailingListType() =>
            SessionDataCache.Instance[Server].Constants.EmailTemplateTypes.MassPlayer;

        /// <summary>
        /// Names the properties with nameof, so a renamed property stays in step with this list.
        /// The order runs from DepositSelector to HaveOpennedAccount, and a new property is in it
        /// only if it is added here.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(DepositSelector),
                nameof(Email),
                nameof(Sex),
                nameof(BirthDayOfMonth),
                nameof(BirthMonths),
                nameof(FilterTimePeriod),
                nameof(NumberOfDeposits),
                nameof(DepositDeclinedStatus),
                nameof(PlayerGroups),
                nameof(Levels),
                nameof(NumberOfWithdraws),
                nameof(StatusesSelector),
                nameof(PlayerAttributes),
                nameof(FavoriteGame),
                nameof(RegistrationPromoCode),
                nameof(GameRounds),
                nameof(NotLoggedInFor),
                nameof(HaveOpennedAccount)
            };
        }

        #endregion
    }
}
