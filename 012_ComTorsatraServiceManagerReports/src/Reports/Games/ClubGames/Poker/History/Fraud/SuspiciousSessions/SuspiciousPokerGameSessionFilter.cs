/*
 * Holds the search criteria for a report on suspicious poker game sessions, as a serializable,
 * paged filter built on BLReportBaseFilter. Each criterion is a range, selector or tag filter kept
 * in a private field behind a plain property, whose attributes set its label, edit mask and
 * limits. The constructor that takes an IServer seeds the two date ranges and the two percent
 * floors. GetTransport turns the filter into a TSuspiciousPokerGameSessionFilter through the base
 * InitFilter. GetOrderProperties fixes the order in which the criteria are listed.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.SuspiciousSessions
{
    [Serializable]
    [Paging]
    [ClassVersion("1.3")]
    class SuspiciousPokerGameSessionFilter : BLReportBaseFilter
    {
        #region FIELDS

        /// <summary>
        /// Every criterion starts null except StartDate, FinishDate, LossPercent and WonPercent,
        /// which only the IServer constructor sets; the other two constructors set none of them.
        /// </summary>
        private BLDateTimeRange startDate;
        private BLDateTimeRange finishDate;
        private BLLongRange elapsedTimeInMinutes;
        private PokerGamesMultiSelector game;
        private BLDecimalRange highStake;
        /// <summary>
        /// This attribute, given false, sits on the field rather than on the Wallets property,
        /// which carries the display attributes instead.
        /// </summary>
        [GeneralCurrencySelector(false)]
        private WalletGroupedMultiSelector wallets;
        private BLIntRangeFilter seats;
        private BLIntRangeFilter hands;
        private BLDecimalRange loss;
        private BLDecimalRange lossPercent;
        private BLDecimalRange rake;
        private BLDecimalRange rakeHandsPercent;
        /// <summary>
        /// The dictionary key string and the true flag are passed to the attribute as they stand
        /// and are not read anywhere in this class.
        /// </summary>
        [DictionarySelector("DYID_POKER_TABLE_ATTRIBUTES", true)]
        private AttributeStateFilter tableAttributes;
        private BLDecimalRange vpip;
        private BLDecimalRange pfr;
        private BLDecimalRange foldPfAfterR;
        private BLDecimalRange won;
        private BLDecimalRange wonPercent;
        private BLIntRangeFilter maxPlayers;
        private TagTokenFilter tags;

        #endregion FIELDS

        #region PROPERTIES

        [FilterCategory]
        [DisplayText("Start date")]
        [DisplayFormatString("g")]
        public BLDateTimeRange StartDate
        {
            get { return this.startDate; }
            set { this.startDate = value; }
        }

        [FilterCategory]
        [DisplayText("Finish date")]
        [DisplayFormatString("g")]
        public BLDateTimeRange FinishDate
        {
            get { return this.finishDate; }
            set { this.finishDate = value; }
        }

        [FilterCategory]
        [DisplayText("Elapsed time")]
        [EditMaskString(EditMaskKeys.NO_SIGN | EditMaskKeys.INTEGER)]
        public BLLongRange ElapsedTimeInMinutes
        {
            get { return this.elapsedTimeInMinutes; }
            set { this.elapsedTimeInMinutes = value; }
        }

        [FilterCategory]
        [DisplayText("Game")]
        public PokerGamesMultiSelector Game
        {
            get { return this.game; }
            set { this.game = value; }
        }

        [FilterCategory]
        [DisplayText("High stake")]
        [EditMaskString(EditMaskKeys.DECIMAL)]
        public BLDecimalRange HighStake
        {
            get { return this.highStake; }
            set { this.highStake = value; }
        }

        /// <summary>
        /// Tied to the MULTIPLE_GENERAL_WALLETS feature key, in the same way that Tags is tied to
        /// the TAGS key.
        /// </summary>
        [FilterCategory]
        [DisplayText("Currency")]
        [Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
        public WalletGroupedMultiSelector Wallets
        {
            get { return this.wallets; }
            set { this.wallets = value; }
        }

        /// <summary>
        /// The MinMax limit of 1 to 10 is the only bound declared on an integer range in this
        /// filter; the constructor leaves Seats null, so no seat range is set until one is
        /// assigned.
        /// </summary>
        [FilterCategory]
        [DisplayText("Seats")]
        [MinMax(1, 10)]
        [EditMaskString(EditMaskKeys.NO_SIGN | EditMaskKeys.INTEGER | EditMaskKeys.DIGIT_GROUPING)]
        public BLIntRangeFilter Seats
        {
            get { return this.seats; }
            set { this.seats = value; }
        }

        [FilterCategory]
        [DisplayText("Hands")]
        [EditMaskString(EditMaskKeys.NO_SIGN | EditMaskKeys.INTEGER)]
        public BLIntRangeFilter Hands
        {
            get { return this.hands; }
            set { this.hands = value; }
        }

        [FilterCategory]
        [DisplayText("Loss")]
        [EditMaskString(EditMaskKeys.DECIMAL)]
        public BLDecimalRange Loss
        {
            get { return this.loss; }
            set { this.loss = value; }
        }

        /// <summary>
        /// MinMax limits LossPercent to 75 through 100, and the IServer constructor opens it at 75
        /// with no upper end, so a new filter starts at the lowest value the limit allows.
        /// </summary>
        [FilterCategory]
        [DisplayText("Loss, %")]
        [EditMaskString(EditMaskKeys.DECIMAL)]
        [MinMax(75, 100)]
        public BLDecimalRange LossPercent
        {
            get { return this.lossPercent; }
            set { this.lossPercent = value; }
        }

        [FilterCategory]
        [DisplayText("Rake")]
        [EditMaskString(EditMaskKeys.DECIMAL)]
        public BLDecimalRange Rake
        {
            get { return this.rake; }
            set { this.rake = value; }
        }

        [FilterCategory]
        [DisplayText("Rake hands %")]
        [EditMaskString(EditMaskKeys.DECIMAL)]
        public BLDecimalRange RakeHandsPercent
        {
            get { return this.rakeHandsPercent; }
            set { this.rakeHandsPercent = value; }
        }

        [FilterCategory]
        [DisplayText("Table attributes")]
        public AttributeStateFilter TableAttributes
        {
            get { return this.tableAttributes; }
            set { this.tableAttributes = value; }
        }

        [FilterCategory]
        [DisplayText("VPIP")]
        [EditMaskString(EditMaskKeys.DECIMAL)]
        public BLDecimalRange Vpip
        {
            get { return this.vpip; }
            set { this.vpip = value; }
        }

        [FilterCategory]
        [DisplayText("PFR")]
        [EditMaskString(EditMaskKeys.DECIMAL)]
        public BLDecimalRange Pfr
        {
            get { return this.pfr; }
            set { this.pfr = value; }
        }

        [FilterCategory]
        [DisplayText("Fold PF after R")]
        [EditMaskString(EditMaskKeys.DECIMAL)]
        public BLDecimalRange FoldPfAfterR
        {
            get { return this.foldPfAfterR; }
            set { this.foldPfAfterR = value; }
        }

        [FilterCategory]
        [DisplayText("Won")]
        [EditMaskString(EditMaskKeys.DECIMAL)]
        public BLDecimalRange Won
        {
            get { return this.won; }
            set { this.won = value; }
        }

        /// <summary>
        /// Unlike LossPercent, WonPercent declares only a lower limit, and that limit of 75 matches
        /// the open-ended range starting at 75 that the IServer constructor gives it.
        /// </summary>
        [FilterCategory]
        [DisplayText("Won, %")]
        [EditMaskString(EditMaskKeys.DECIMAL)]
        [Min(75)]
        public BLDecimalRange WonPercent
        {
            get { return this.wonPercent; }
            set { this.wonPercent = value; }
        }

        [FilterCategory]
        [DisplayText("Max players")]
        [EditMaskString(EditMaskKeys.NO_SIGN | EditMaskKeys.INTEGER)]
        public BLIntRangeFilter MaxPlayers
        {
            get { return this.maxPlayers; }
            set { this.maxPlayers = value; }
        }

        [FilterCategory]
        [DisplayText("Tags")]
        [Feature(FeatureKeys.TAGS)]
        public TagTokenFilter Tags
        {
            get { return this.tags; }
            set { this.tags = value; }
        }

        #endregion PROPERTIES

        #region CONSTRUCTORS

        /// <summary>
        /// Used when a new filter is created against a server; the defaults below are assigned
        /// after the base constructor has run.
        /// </summary>
        protected SuspiciousPokerGameSessionFilter(IServer server)
            : base(server)
        {
            // One constant is the floor for both LossPercent and WonPercent, so changing it moves
            // both defaults together; a lower bound of 75 with null as the upper bound gives a
            // range starting at 75 with no ceiling.
            const int FIXED_LOSS_PERCENT = 75;
            this.LossPercent = new BLDecimalRange(FIXED_LOSS_PERCENT, null);
            this.WonPercent = new BLDecimalRange(FIXED_LOSS_PERCENT, null);
            // Start and finish each get their own CreateDefaultRange result, so both date criteria
            // begin with the same default range.
            this.StartDate = BLDateTimeRange.CreateDefaultRange();
            this.FinishDate = BLDateTimeRange.CreateDefaultRange();
        }

        /// <summary>
        /// Deserialization constructor: it leaves everything to the base class and assigns none of
        /// the defaults that the IServer constructor sets.
        /// </summary>
        protected SuspiciousPokerGameSessionFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        /// <summary>
        /// Calls the parameterless base constructor and assigns no criteria, so every field,
        /// including the dates and percent floors, stays null.
        /// </summary>
        protected SuspiciousPokerGameSessionFilter()
        {
        }

        #endregion CONSTRUCTORS

        #region STANDARD METHODS

        /// <summary>
        /// A new TSuspiciousPokerGameSessionFilter is created on each call and handed to the base
        /// InitFilter, and that method's result is returned as object.
        /// </summary>
        public override object GetTransport()
        {
            return InitFilter(new TSuspiciousPokerGameSessionFilter());
        }

        /// <summary>
        /// Using nameof lets the compiler catch a renamed property here. The list follows the field
        /// order except for Tags, which comes after TableAttributes and before Vpip instead of
        /// last.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[]
            {
                nameof(StartDate),
                nameof(FinishDate),
                nameof(ElapsedTimeInMinutes),
                nameof(Game),
                nameof(HighStake),
                nameof(Wallets),
                nameof(Seats),
                nameof(Hands),
                nameof(Loss),
                nameof(LossPercent),
                nameof(Rake),
                nameof(RakeHandsPercent),
                nameof(TableAttributes),
                nameof(Tags),
                nameof(Vpip),
                nameof(Pfr),
                nameof(FoldPfAfterR),
                nameof(Won),
                nameof(WonPercent),
                nameof(MaxPlayers)
            };
        }

        #endregion STANDARD METHODS
    }
}
