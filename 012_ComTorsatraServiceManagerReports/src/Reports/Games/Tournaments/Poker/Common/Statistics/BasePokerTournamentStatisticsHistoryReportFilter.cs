/*
 * Holds the shared criteria of poker tournament statistics history reports. These are start and
 * end date ranges, tournament type, game, seats, buy-in cost, currency wallets, tournament and
 * hand attributes, and tags. Each criterion is a field behind a plain get/set property. Attributes
 * on the field or the property carry the selector setup and display settings. The only default
 * this class assigns is today's range for the end date, and only the server constructor sets it.
 */
#region
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.DateRange;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes.AttributeThreeStateGroupedFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.GameStatistics;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
#endregion

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Common.Statistics
{
    abstract class BasePokerTournamentStatisticsHistoryReportFilter : BLReportBaseFilter
    {
        #region Fields

        /// <summary>
        /// The tourney type choices are named by the dictionary key in the attribute. This class
        /// assigns the field only through the TourneyTypes setter.
        /// </summary>
        [DictionarySelector("SYNTH_TOURNEY_TYPE_REGULAR_SIT_N_GO_WINDFALL", true)] private ListSelector tourneyTypes;

        private PokerHoldemGamesMultiSelector games;
        /// <summary>
        /// The two ranges share one declaration, but only endDate receives a default, and only in
        /// the server constructor.
        /// </summary>
        private BLDateTimeRange endDate, startDate;
        private BLIntRangeFilter seats;
        private BLDecimalRange buyInCost;


        /// <summary>
        /// The attribute on this field sets up the currency selector, and the Feature attribute on
        /// the Wallets property adds a further condition.
        /// </summary>
        [GeneralCurrencySelector(false)]
        private WalletGroupedMultiSelector wallets;

        /// <summary>
        /// Lists eight attribute groups for this selector, passed to the attribute in the order
        /// shown.
        /// </summary>
        [TournamentGroupSelector(new[]
        {
            TournamentAttributeGroup.GameType,
            TournamentAttributeGroup.Gameplay,
            TournamentAttributeGroup.Seats,
            TournamentAttributeGroup.OfcFantasy,
            TournamentAttributeGroup.Contributions,
            TournamentAttributeGroup.Prizes,
            TournamentAttributeGroup.Satellites,
            TournamentAttributeGroup.Other
        })]
        private TournamentGroupAttributesMultiSelector tournamentAttributes;

        private PokerStatisticsHandAttributesMultiSelector handAttributes;
        private TagTokenFilter tags;

        #endregion

        #region Constructors

        /// <summary>
        /// Sets only the end date, to BLDateTimeRange.CreateTodayRange. The start date and every
        /// selector are left unassigned by this class.
        /// </summary>
        protected BasePokerTournamentStatisticsHistoryReportFilter(IServer server) : base(server)
        {
            endDate = BLDateTimeRange.CreateTodayRange();
            
        }

        /// <summary>
        /// Used when the filter is rebuilt from serialized data. It assigns nothing itself, so the
        /// today default for the end date is not applied on this path.
        /// </summary>
        protected BasePokerTournamentStatisticsHistoryReportFilter(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext ctx) : base(si, ctx)
        {
        }
        #endregion

        #region Properties

        /// <summary>
        /// Start and end date list the same six rolling period types. Changing one list does not
        /// change the other.
        /// </summary>
        [FilterCategory]
        [DisplayText("Start date")]
        [RollingPeriodTypes(
            RollingPeriodType.Days,
            RollingPeriodType.Months,
            RollingPeriodType.Quarters,
            RollingPeriodType.Today,
            RollingPeriodType.Years,
            RollingPeriodType.Yesterday)]
        public BLDateTimeRange StartDate
        {
            get => startDate;
            set => startDate = value;
        }

        [FilterCategory]
        [DisplayText("End date")]
        [RollingPeriodTypes(
            RollingPeriodType.Days,
            RollingPeriodType.Months,
            RollingPeriodType.Quarters,
            RollingPeriodType.Today,
            RollingPeriodType.Years,
            RollingPeriodType.Yesterday)]
        public BLDateTimeRange EndDate
        {
            get => endDate;
            set => endDate = value;
        }

        [FilterCategory]
        [DisplayText("Game type")]
        public ListSelector TourneyTypes
        {
            get => tourneyTypes;
            set => tourneyTypes = value;
        }

        [FilterCategory]
        [DisplayText("Game")]
        public PokerHoldemGamesMultiSelector Games
        {
            get => games;
            set => games = value;
        }

        /// <summary>
        /// MinMax declares 1 and 10 as the seat limits. The setter checks nothing, so a range such
        /// as 0 to 12 is stored as given.
        /// </summary>
        [FilterCategory]
        [DisplayText("Seats")]
        [MinMax(1, 10)]
        [EditMaskString(EditMaskKeys.decimal_0)]
        public BLIntRangeFilter Seats
        {
            get => seats;
            set => seats = value;
        }

        /// <summary>
        /// Uses the decimal_4 edit mask, where Seats uses decimal_0. The setter stores the range
        /// without checks.
        /// </summary>
        [FilterCategory]
        [DisplayText("Buy-in cost")]
        [EditMaskString(EditMaskKeys.decimal_4)]
        public BLDecimalRange BuyInCost
        {
            get => buyInCost;
            set => buyInCost = value;
        }

        /// <summary>
        /// Tied to the MULTIPLE_GENERAL_WALLETS feature key, as Tags is tied to TAGS.
        /// </summary>
        [FilterCategory]
        [DisplayText("Currency")]
        [Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
        public WalletGroupedMultiSelector Wallets
        {
            get => wallets;
            set => wallets = value;
        }

        [FilterCategory]
        [DisplayText("Tournament attributes")]
        public TournamentGroupAttributesMultiSelector TournamentAttributes
        {
            get => tournamentAttributes;
            set => tournamentAttributes = value;
        }

        [FilterCategory]
        [DisplayText("Hand attributes")]
        public PokerStatisticsHandAttributesMultiSelector HandAttributes
        {
            get => handAttributes;
            set => handAttributes = value;
        }

        /// <summary>
        /// The TAGS feature key is attached here. The property itself stores and returns the filter
        /// unchanged.
        /// </summary>
        [FilterCategory]
        [DisplayText("Tags")]
        [Feature(FeatureKeys.TAGS)]
        public TagTokenFilter Tags
        {
            get => tags;
            set => tags = value;
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Unlike the server constructor, this one leaves endDate null along with every other
        /// field.
        /// </summary>
        protected BasePokerTournamentStatisticsHistoryReportFilter()
        {
        }

        #endregion
    }
}
