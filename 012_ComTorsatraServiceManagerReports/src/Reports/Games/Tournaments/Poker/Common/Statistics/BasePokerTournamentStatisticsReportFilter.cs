/*
 * Holds the range criteria a user edits for a poker tournament statistics report and copies them
 * into a transport-layer request filter. Each range is kept in a private field behind a plain
 * property, and the property's attributes give its caption, input mask and filter category.
 * InitFilter is the only place these values leave the class. It converts each range with
 * TLConverter, adds criteria inherited from the base history filter such as dates, seats, buy-in
 * and tags, and then passes the filled request to the base InitFilter. The object given to
 * InitFilter must be a TPlayerPokerTournamentStatisticsFilter, or the cast fails.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Common.Statistics
{
    using System.Linq;
    using System.Runtime.Serialization;
    using BaseUI;
    using BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using TransportLayer;
    using UIComponents;

    internal abstract class BasePokerTournamentStatisticsReportFilter : BasePokerTournamentStatisticsHistoryReportFilter
    {
        /// <summary>
        /// Count ranges use BLIntRangeFilter, while every money and ratio criterion below uses
        /// BLDecimalRange, and InitFilter converts the two kinds with different TLConverter
        /// methods.
        /// </summary>
        private BLIntRangeFilter hands;
        private BLIntRangeFilter tournaments;

        /// <summary>
        /// Each decimal range maps one to one to a like-named member of the request in InitFilter,
        /// so a new criterion needs its field, its property and its assignment there before it
        /// reaches the request.
        /// </summary>
        private BLDecimalRange net;
        private BLDecimalRange roi;
        private BLDecimalRange cbet;
        private BLDecimalRange pfr;
        private BLDecimalRange threeBetPf;
        private BLDecimalRange vpip;
        private BLDecimalRange attSteal;
        private BLDecimalRange call3Bet;
        private BLDecimalRange callPostF;
        private BLDecimalRange fold3Bet;
        private BLDecimalRange foldPfAfterR;
        private BLDecimalRange foldPostF;
        private BLDecimalRange foldSteal;
        private BLDecimalRange raiseFCBet;
        private BLDecimalRange raisePostF;
        private BLDecimalRange totalAF;
        private BLDecimalRange wentToSd;
        private BLDecimalRange wonAtSd;
        private BLDecimalRange bbFoldSteal;
        private BLDecimalRange btnFold3Bet;
        private BLDecimalRange fold4Bet;
        private BLDecimalRange fold5Bet;
        private BLDecimalRange sbFoldSteal;
        private BLDecimalRange stealFromBtn;
        private BLDecimalRange stealFromCO;

        /// <summary>
        /// This is the constructor for a filter created fresh for a server, and it is the only
        /// constructor that gives a range a starting value.
        /// </summary>
        protected BasePokerTournamentStatisticsReportFilter(IServer server)
            : base(server)
        {
            // Hands is the only range given a value here (100 and null), and all other range
            // fields keep their default until a setter runs.
            hands = new BLIntRangeFilter(100, null);
        }

        /// <summary>
        /// The deserialization constructor does not apply the Hands value that the server
        /// constructor sets.
        /// </summary>
        protected BasePokerTournamentStatisticsReportFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        /// <summary>
        /// The parameterless constructor also leaves Hands without the starting value of 100.
        /// </summary>
        protected BasePokerTournamentStatisticsReportFilter()
        {
        }

        /// <summary>
        /// Hands
        /// </summary>
        [DisplayText("Hands")]
        [EditMaskString(EditMaskKeys.DigitsMask)]
        [FilterCategory]
        public BLIntRangeFilter Hands
        {
            get { return hands; }
            // Stores the value as given, null included, so it can replace the starting value set
            // by the server constructor.
            set { hands = value; }
        }

        /// <summary>
        /// Unlike Hands, Tournaments gets no starting value in any constructor, though it uses the
        /// same digits mask.
        /// </summary>
        [DisplayText("Tournaments")]
        [EditMaskString(EditMaskKeys.DigitsMask)]
        [FilterCategory]
        public BLIntRangeFilter Tournaments
        {
            get { return tournaments; }
            set { tournaments = value; }
        }

        /// <summary>
        /// Net and Roi use the money mask, and the ratios that follow use the float number mask,
        /// but all of them are converted by PrepareDecimalRange.
        /// </summary>
        [DisplayText("Net")]
        [EditMaskString(EditMaskKeys.MoneyMask)]
        [FilterCategory]
        public BLDecimalRange Net
        {
            get { return net; }
            set { net = value; }
        }

        [DisplayText("ROI")]
        [EditMaskString(EditMaskKeys.MoneyMask)]
        [FilterCategory]
        public BLDecimalRange Roi
        {
            get { return roi; }
            set { roi = value; }
        }

        [DisplayText("Cbet Flop")]
        [EditMaskString(EditMaskKeys.FloatNumberMask)]
        [FilterCategory]
        public BLDecimalRange Cbet
        {
            get { return cbet; }
            set { cbet = value; }
        }

        [DisplayText("PFR")]
        [EditMaskString(EditMaskKeys.FloatNumberMask)]
        [FilterCategory]
        public BLDecimalRange Pfr
        {
            get { return pfr; }
            set { pfr = value; }
        }

        [DisplayText("3Bet PF")]
        [EditMaskString(EditMaskKeys.FloatNumberMask)]
        [FilterCategory]
        public BLDecimalRange ThreeBetPf
        {
            get { return threeBetPf; }
            set { threeBetPf = value; }
        }

        [DisplayText("VPIP")]
        [EditMaskString(EditMaskKeys.FloatNumberMask)]
        [FilterCategory]
        public BLDecimalRange Vpip
        {
            get { return vpip; }
            set { vpip = value; }
        }

        /// <summary>
        /// Carries a DescriptionText besides its caption, as do CallPostF, FoldPostF, FoldSteal,
        /// RaiseFcBet, RaisePostF, TotalAf, WentToSd and WonAtSd.
        /// </summary>
        [DisplayText("Att to steal")]
        [DescriptionText("Attempt to steal SB/BB")]
        [EditMaskString(EditMaskKeys.FloatNumberMask)]
        [FilterCategory]
        public BLDecimalRange AttSteal
        {
            get { return attSteal; }
            set { attSteal = value; }
        }

        [DisplayText("Call 3Bet")]
        [EditMaskString(EditMaskKeys.FloatNumberMask)]
        [FilterCategory]
        public BLDecimalRange Call3Bet
        {
            get { return call3Bet; }
            set { call3Bet = value; }
        }

        [DisplayText("Calls post-flop")]
        [DescriptionText("Call total")]
        [EditMaskString(EditMaskKeys.FloatNumberMask)]
        [FilterCategory]
        public BLDecimalRange CallPostF
        {
            get { return callPostF; }
            set { callPostF = value; }
        }

        [DisplayText("Fold to 3bet")]
        [EditMaskString(EditMaskKeys.FloatNumberMask)]
        [FilterCategory]
        public BLDecimalRange Fold3Bet
        {
            get { return fold3Bet; }
            set { fold3Bet = value; }
        }

        [DisplayText("Fold PF after R")]
        [EditMaskString(EditMaskKeys.FloatNumberMask)]
        [FilterCategory]
        public BLDecimalRange FoldPfAfterR
        {
            get { return foldPfAfterR; }
            set { foldPfAfterR = value; }
        }

        [DisplayText("Folds post-flop")]
        [DescriptionText("Fold total")]
        [EditMaskString(EditMaskKeys.FloatNumberMask)]
        [FilterCategory]
        public BLDecimalRange FoldPostF
        {
            get { return foldPostF; }
            set { foldPostF = value; }
        }

        [DisplayText("Fold to steal")]
        [DescriptionText("Fold SB/BB to steal")]
        [EditMaskString(EditMaskKeys.FloatNumberMask)]
        [FilterCategory]
        public BLDecimalRange FoldSteal
        {
            get { return foldSteal; }
            set { foldSteal = value; }
        }

        [DisplayText("Raise F Cbet")]
        [DescriptionText("Raised flop continuation bet")]
        [EditMaskString(EditMaskKeys.FloatNumberMask)]
        [FilterCategory]
        public BLDecimalRange RaiseFcBet
        {
            // The property is spelled RaiseFcBet, while the field and the request member are
            // raiseFCBet, and InitFilter links the two by name.
            get { return raiseFCBet; }
            set { raiseFCBet = value; }
        }

        [DisplayText("Raises post-flop")]
        [DescriptionText("Raises total")]
        [EditMaskString(EditMaskKeys.FloatNumberMask)]
        [FilterCategory]
        public BLDecimalRange RaisePostF
        {
            get { return raisePostF; }
            set { raisePostF = value; }
        }

        [DisplayText("Total AF")]
        [DescriptionText("Total aggression factor")]
        [EditMaskString(EditMaskKeys.FloatNumberMask)]
        [FilterCategory]
        public BLDecimalRange TotalAf
        {
            get { return totalAF; }
            set { totalAF = value; }
        }

        [DisplayText("WTSD")]
        [DescriptionText("Went to showdown")]
        [EditMaskString(EditMaskKeys.FloatNumberMask)]
        [FilterCategory]
        public BLDecimalRange WentToSd
        {
            get { return wentToSd; }
            set { wentToSd = value; }
        }

        [DisplayText("WSD")]
        [DescriptionText("Won at showdown")]
        [EditMaskString(EditMaskKeys.FloatNumberMask)]
        [FilterCategory]
        public BLDecimalRange WonAtSd
        {
            get { return wonAtSd; }
            set { wonAtSd = value; }
        }

        /// <summary>
        /// None of the remaining criteria carry a DescriptionText, and each is passed to a
        /// like-named request member through PrepareDecimalRange.
        /// </summary>
        [DisplayText("BB fold to steal")]
        [EditMaskString(EditMaskKeys.FloatNumberMask)]
        [FilterCategory]
        public BLDecimalRange BbFoldSteal
        {
            get { return bbFoldSteal; }
            set { bbFoldSteal = value; }
        }

        [DisplayText("BTN fold to 3bet")]
        [EditMaskString(EditMaskKeys.FloatNumberMask)]
        [FilterCategory]
        public BLDecimalRange BtnFold3Bet
        {
            get { return btnFold3Bet; }
            set { btnFold3Bet = value; }
        }

        [DisplayText("Fold to 4Bet")]
        [EditMaskString(EditMaskKeys.FloatNumberMask)]
        [FilterCategory]
        public BLDecimalRange Fold4Bet
        {
            get { return fold4Bet; }
            set { fold4Bet = value; }
        }

        [DisplayText("Fold to 5Bet")]
        [EditMaskString(EditMaskKeys.FloatNumberMask)]
        [FilterCategory]
        public BLDecimalRange Fold5Bet
        {
            get { return fold5Bet; }
            set { fold5Bet = value; }
        }

        [DisplayText("SB fold to steal")]
        [EditMaskString(EditMaskKeys.FloatNumberMask)]
        [FilterCategory]
        public BLDecimalRange SbFoldSteal
        {
            get { return sbFoldSteal; }
            set { sbFoldSteal = value; }
        }

        [DisplayText("Steal from BTN")]
        [EditMaskString(EditMaskKeys.FloatNumberMask)]
        [FilterCategory]
        public BLDecimalRange StealFromBtn
        {
            get { return stealFromBtn; }
            set { stealFromBtn = value; }
        }

        [DisplayText("Steal from CO")]
        [EditMaskString(EditMaskKeys.FloatNumberMask)]
        [FilterCategory]
        public BLDecimalRange StealFromCo
        {
            get { return stealFromCO; }
            set { stealFromCO = value; }
        }

        /// <summary>
        /// Fills the request by converting each criterion to its transport form and writing it into
        /// the request object, then defers to the base implementation.
        /// </summary>
        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            // A direct cast, so any other TBaseFilter type throws InvalidCastException and the
            // caller must supply this concrete request type.
            var filter = (TPlayerPokerTournamentStatisticsFilter)baseFilter;

            // Inherited criteria are written first, and StartDate and EndDate each go separately
            // through PrepareDateRange into startDate and finishDate.
            filter.startDate = TLConverter.PrepareDateRange(StartDate);
            filter.finishDate = TLConverter.PrepareDateRange(EndDate);
            filter.tournamentTypes = TLConverter.PrepareGUIDArray(TourneyTypes);
            // Game names are not picked directly but derived from the ids of the selected wallets
            // through Games.GetGameNames, then copied into an array.
            filter.gameNames = Games.GetGameNames(Wallets.GetSelectedIds()).ToArray();
            filter.seats = TLConverter.PrepareInRangeFilter(Seats);
            filter.buyInCost = TLConverter.PrepareDecimalRange(BuyInCost);
            // Only the States of each attribute selector are converted and sent, not the selector
            // itself.
            filter.tournamentAttributes = TLConverter.PrepareAttributeStates(TournamentAttributes.States);
            filter.handAttributes = TLConverter.PrepareAttributeStates(HandAttributes.States);
            // This class's own ranges follow: the count ranges use PrepareInRangeFilter as Seats
            // does, and the rest use PrepareDecimalRange as BuyInCost does.
            filter.hands = TLConverter.PrepareInRangeFilter(Hands);
            filter.tournaments = TLConverter.PrepareInRangeFilter(Tournaments);
            filter.net = TLConverter.PrepareDecimalRange(Net);
            filter.roi = TLConverter.PrepareDecimalRange(Roi);
            filter.cbet = TLConverter.PrepareDecimalRange(Cbet);
            filter.pfr = TLConverter.PrepareDecimalRange(Pfr);
            filter.threeBetPf = TLConverter.PrepareDecimalRange(ThreeBetPf);
            filter.vpip = TLConverter.PrepareDecimalRange(Vpip);
            filter.attSteal = TLConverter.PrepareDecimalRange(AttSteal);
            filter.call3Bet = TLConverter.PrepareDecimalRange(Call3Bet);
            filter.callPostF = TLConverter.PrepareDecimalRange(CallPostF);
            filter.fold3Bet = TLConverter.PrepareDecimalRange(Fold3Bet);
            filter.foldPfAfterR = TLConverter.PrepareDecimalRange(FoldPfAfterR);
            filter.foldPostF = TLConverter.PrepareDecimalRange(FoldPostF);
            filter.foldSteal = TLConverter.PrepareDecimalRange(FoldSteal);
            filter.raiseFCBet = TLConverter.PrepareDecimalRange(RaiseFcBet);
            filter.raisePostF = TLConverter.PrepareDecimalRange(RaisePostF);
            filter.totalAF = TLConverter.PrepareDecimalRange(TotalAf);
            filter.wentToSd = TLConverter.PrepareDecimalRange(WentToSd);
            filter.wonAtSd = TLConverter.PrepareDecimalRange(WonAtSd);
            // Tags is the one value assigned without a TLConverter step, so the request receives
            // Tags.Tags as it is.
            filter.tags = Tags.Tags;
            filter.bbFoldSteal = TLConverter.PrepareDecimalRange(BbFoldSteal);
            filter.btnFold3Bet = TLConverter.PrepareDecimalRange(BtnFold3Bet);
            filter.fold4Bet = TLConverter.PrepareDecimalRange(Fold4Bet);
            filter.fold5Bet = TLConverter.PrepareDecimalRange(Fold5Bet);
            filter.sbFoldSteal = TLConverter.PrepareDecimalRange(SbFoldSteal);
            filter.stealFromBtn = TLConverter.PrepareDecimalRange(StealFromBtn);
            filter.stealFromCO = TLConverter.PrepareDecimalRange(StealFromCo);

            // The base InitFilter runs last, after every field here is set, and its return value
            // becomes this method's result.
            return base.InitFilter(filter);
        }
    }
}
