/*
 * Holds the criteria a user sets for poker game statistics reports and copies them into the
 * transport filter sent to the server. Each criterion is a property, and its attributes control
 * how it is shown and edited: label, category, edit mask, seat bounds and feature gating. The
 * server constructor sets the date to today's range. InitFilter then casts the transport filter to
 * its poker statistics type, converts each property and passes the result on to the base class.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.DateRange;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes.AttributeThreeStateGroupedFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.GameStatistics
{
    internal abstract class BasePokerGameStatisticsReportFilter : BLReportBaseFilter
    {
        private BLDateTimeRange date;
        private PokerHoldemGamesMultiSelector games;
        private BLIntRangeFilter seats;
        /// <summary>
        /// Besides picking the currency, the selected wallet ids narrow the game names that
        /// InitFilter sends.
        /// </summary>
        [GeneralCurrencySelector(false)]
        private WalletGroupedMultiSelector wallets;
        [PokerTableGroupSelector(
             PokerTableAttributeGroup.GameType,
             PokerTableAttributeGroup.Gameplay,
             PokerTableAttributeGroup.Seats,
             PokerTableAttributeGroup.OfcFantasy,
             PokerTableAttributeGroup.Other
         )]
        private PokerTableGroupAttributesMultiSelector attributes;
        private PokerStatisticsHandAttributesMultiSelector handAttributes;
        private BLDecimalRange highStake;
        private BLDecimalRange net;
        private TagTokenFilter tags;

        [FilterCategory, DisplayText("Date period"), RollingPeriodTypes(
             RollingPeriodType.None,
             RollingPeriodType.Days,
             RollingPeriodType.Weeks,
             RollingPeriodType.Months,
             RollingPeriodType.Quarters,
             RollingPeriodType.Years)]
        public BLDateTimeRange Date
        {
            get { return date; }
            set { date = value; }
        }

        [FilterCategory, DisplayText("Game")]
        public PokerHoldemGamesMultiSelector Games
        {
            get { return games; }
            set { games = value; }
        }

        /// <summary>
        /// Both ends of the seat range must be natural numbers from 1 to 10.
        /// </summary>
        [FilterCategory, DisplayText("Seats"), MinMax(1, 10), EditMaskString(EditMaskKeys.NaturalNumber)]
        public BLIntRangeFilter Seats
        {
            get { return seats; }
            set { seats = value; }
        }

        [FilterCategory, DisplayText("Currency"), Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
        public WalletGroupedMultiSelector Wallets
        {
            get { return wallets; }
            set { wallets = value; }
        }

        [FilterCategory, DisplayText("Attributes")]
        public PokerTableGroupAttributesMultiSelector Attributes
        {
            get { return attributes; }
            set { attributes = value; }
        }

        [FilterCategory, DisplayText("Hand attributes")]
        public PokerStatisticsHandAttributesMultiSelector HandAttributes
        {
            get { return handAttributes; }
            set { handAttributes = value; }
        }

        [FilterCategory, DisplayText("High stake"), EditMaskString(EditMaskKeys.Money)]
        public BLDecimalRange HighStake
        {
            get { return highStake; }
            set { highStake = value; }
        }

        [FilterCategory, DisplayText("Net"), EditMaskString(EditMaskKeys.SignedMoney)]
        public BLDecimalRange Net
        {
            get { return net; }
            set { net = value; }
        }

        [FilterCategory, DisplayText("Tags"), Feature(FeatureKeys.TAGS)]
        public TagTokenFilter Tags
        {
            get { return tags; }
            set { tags = value; }
        }

        /// <summary>
        /// Only this constructor sets a default date here, so a new report opens on today. The
        /// other two constructors do not set it.
        /// </summary>
        protected BasePokerGameStatisticsReportFilter(IServer server)
             : base(server)
        {
            date = BLDateTimeRange.CreateTodayRange();
        }
        protected BasePokerGameStatisticsReportFilter(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext ctx) : base(si, ctx) { }

        protected BasePokerGameStatisticsReportFilter() { }

        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            // A subclass must pass a TPlayerPokerGameStatisticsFilter; any other type makes this
            // cast throw InvalidCastException.
            var local = (TPlayerPokerGameStatisticsFilter)baseFilter;
            local.date = TLConverter.PrepareDateRange(Date);
            // Game names come from both the game selector and the selected wallet ids, so the
            // currency choice also filters the games. Games, Wallets, Attributes, HandAttributes
            // and Tags are dereferenced with no null check and must be set before this runs.
            local.gameNames = Games.GetGameNames(Wallets.GetSelectedIds()).ToArray();
            local.seats = TLConverter.PrepareInRangeFilter(Seats);
            // Table and hand attributes both go through the same conversion of their three-state
            // selections.
            local.tableAttributes = TLConverter.PrepareAttributeStates(Attributes.States);
            local.handAttributes = TLConverter.PrepareAttributeStates(HandAttributes.States);
            local.highStake = TLConverter.PrepareDecimalRange(HighStake);
            local.net = TLConverter.PrepareDecimalRange(Net);
            local.tags = Tags.Tags;

            // The poker-specific fields are filled first; the base class then completes the shared
            // part and returns the filter.
            return base.InitFilter(baseFilter);
        }
    }
}
