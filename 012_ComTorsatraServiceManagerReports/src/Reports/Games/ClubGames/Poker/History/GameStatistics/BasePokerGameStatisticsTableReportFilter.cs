/*
 * Holds the range filters shared by poker game statistics table reports: a hand-count range and
 * one decimal range per statistic, each exposed as an editable filter property. InitFilter copies
 * every range into a TPlayerPokerGameStatisticsFilter through TLConverter and adds the inherited
 * Tags value. It then lets BasePokerGameStatisticsReportFilter fill its own fields. Derived
 * classes create the transport, set their own fields on it and then call InitFilter, as
 * PlayerPokerGameStatisticsReportFilter.GetTransport does. Only the server constructor gives Hands
 * a starting range.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.GameStatistics
{
    using Com.Torsatra.ServiceManager.BaseUI;
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.GameStatistics;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using System;
    using Com.Torsatra.ServiceManager.TransportLayer;
    using System.Runtime.Serialization;

    /// <summary>
    /// Abstract, so it is only used through derived filters. A derived InitFilter override has to
    /// call base.InitFilter, or none of these statistics ranges reach the transport.
    /// </summary>
    internal abstract class BasePokerGameStatisticsTableReportFilter : BasePokerGameStatisticsReportFilter
    {
        #region Fields

        /// <summary>
        /// Hands is the only integer range; every other field here is a decimal range. Some
        /// property names differ in case from their fields: raiseFCBet is RaiseFcBet, totalAF is
        /// TotalAf and stealFromCO is StealFromCo. The transport members follow the field spelling,
        /// so a rename has to check both forms.
        /// </summary>
        BLIntRangeFilter hands;
        BLDecimalRange bb100;
        BLDecimalRange cbet;
        BLDecimalRange pfr;
        BLDecimalRange threeBetPf;
        BLDecimalRange vpip;
        BLDecimalRange attSteal;
        BLDecimalRange call3Bet;
        BLDecimalRange callPostF;
        BLDecimalRange fold3Bet;
        BLDecimalRange foldPfAfterR;
        BLDecimalRange foldPostF;
        BLDecimalRange foldSteal;
        BLDecimalRange raiseFCBet;
        BLDecimalRange raisePostF;
        BLDecimalRange totalAF;
        BLDecimalRange wentToSd;
        BLDecimalRange wonAtSd;
        BLDecimalRange bbFoldSteal;
        BLDecimalRange btnFold3Bet;
        BLDecimalRange fold4Bet;
        BLDecimalRange fold5Bet;
        BLDecimalRange sbFoldSteal;
        BLDecimalRange stealFromBtn;
        BLDecimalRange stealFromCO;

        #endregion

        #region Constructors

        /// <summary>
        /// Leaves every range field null, hands included, so InitFilter passes null ranges to
        /// TLConverter unless the properties are set first.
        /// </summary>
        protected BasePokerGameStatisticsTableReportFilter()
        {
        }

        /// <summary>
        /// Sets hands to a BLIntRangeFilter built from the arguments 100, null and false. The
        /// decimal ranges stay null. This is the only constructor that gives Hands a default.
        /// </summary>
        protected BasePokerGameStatisticsTableReportFilter(IServer server) : base(server)
        {
            hands = new BLIntRangeFilter(100, null, false);
        }
        
        /// <summary>
        /// Restores state through the base class. Unlike the server constructor, it does not create
        /// the default Hands range.
        /// </summary>
        protected BasePokerGameStatisticsTableReportFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }
        #endregion

        #region Properties

        /// <summary>
        /// The Numeric mask matches the integer range type of this property. It is converted with
        /// PrepareInRangeFilter in InitFilter, not PrepareDecimalRange.
        /// </summary>
        [FilterCategory, DisplayText("Hands"), EditMaskString(EditMaskKeys.Numeric)]
        public BLIntRangeFilter Hands
        {
            get
            {
                return hands;
            }
            set
            {
                hands = value;
            }
        }

        /// <summary>
        /// Bb100 is the only range here with the plain Decimal mask. Every other decimal range in
        /// this class uses DecimalPositive4.
        /// </summary>
        [FilterCategory, DisplayText("BB/100"), EditMaskString(EditMaskKeys.Decimal)]
        public BLDecimalRange Bb100
        {
            get
            {
                return bb100;
            }
            set
            {
                bb100 = value;
            }
        }
            
        [FilterCategory, DisplayText("Cbet Flop"), EditMaskString(EditMaskKeys.DecimalPositive4)]
        public BLDecimalRange Cbet
        {
            get
            {
                return cbet;
            }
            set
            {
                cbet = value;
            }
        }

        [FilterCategory, DisplayText("PFR"), EditMaskString(EditMaskKeys.DecimalPositive4)]
        public BLDecimalRange Pfr
        {
            get
            {
                return pfr;
            }
            set
            {
                pfr = value;
            }
        }

        [FilterCategory, DisplayText("3Bet PF"), EditMaskString(EditMaskKeys.DecimalPositive4)]
        public BLDecimalRange ThreeBetPf
        {
            get
            {
                return threeBetPf;
            }
            set
            {
                threeBetPf = value;
            }
        }

        [FilterCategory, DisplayText("VPIP"), EditMaskString(EditMaskKeys.DecimalPositive4)]
        public BLDecimalRange Vpip
        {
            get
            {
                return vpip;
            }
            set
            {
                vpip = value;
            }
        }

        /// <summary>
        /// DescriptionText gives a longer text alongside the DisplayText label. Only some of these
        /// properties carry one.
        /// </summary>
        [FilterCategory, DisplayText("Att to steal"), DescriptionText("Attempt to steal SB/BB"), EditMaskString(EditMaskKeys.DecimalPositive4)]
        public BLDecimalRange AttSteal
        {
            get
            {
                return attSteal;
            }
            set
            {
                attSteal = value;
            }
        }

        [FilterCategory, DisplayText("Call 3Bet"), EditMaskString(EditMaskKeys.DecimalPositive4)]
        public BLDecimalRange Call3Bet
        {
            get
            {
                return call3Bet;
            }
            set
            {
                call3Bet = value;
            }
        }

        [FilterCategory, DisplayText("Calls post-flop"), DescriptionText("Call total"), EditMaskString(EditMaskKeys.DecimalPositive4)]
        public BLDecimalRange CallPostF
        {
            get
            {
                return callPostF;
            }
            set
            {
                callPostF = value;
            }
        }

        [FilterCategory, DisplayText("Fold to 3bet"), EditMaskString(EditMaskKeys.DecimalPositive4)]
        public BLDecimalRange Fold3Bet
        {
            get
            {
                return fold3Bet;
            }
            set
            {
                fold3Bet = value;
            }
        }

        [FilterCategory, DisplayText("Fold PF after R"), EditMaskString(EditMaskKeys.DecimalPositive4)]
        public BLDecimalRange FoldPfAfterR
        {
            get
            {
                return foldPfAfterR;
            }
            set
            {
                foldPfAfterR = value;
            }
        }

        [FilterCategory, DisplayText("Folds post-flop"), DescriptionText("Fold total"), EditMaskString(EditMaskKeys.DecimalPositive4)]
        public BLDecimalRange FoldPostF
        {
            get
            {
                return foldPostF;
            }
            set
            {
                foldPostF = value;
            }
        }

        [FilterCategory, DisplayText("Fold to steal"), DescriptionText("Fold SB/BB to steal"), EditMaskString(EditMaskKeys.DecimalPositive4)]
        public BLDecimalRange FoldSteal
        {
            get
            {
                return foldSteal;
            }
            set
            {
                foldSteal = value;
            }
        }

        /// <summary>
        /// The property is spelled RaiseFcBet, but it wraps raiseFCBet and is written to the
        /// transport's raiseFCBet member in InitFilter.
        /// </summary>
        [FilterCategory, DisplayText("Raise F Cbet"), DescriptionText("Raised flop continuation bet"), EditMaskString(EditMaskKeys.DecimalPositive4)]
        public BLDecimalRange RaiseFcBet
        {
            get
            {
                return raiseFCBet;
            }
            set
            {
                raiseFCBet = value;
            }
        }

        [FilterCategory, DisplayText("Raises post-flop"), DescriptionText("Raises total"), EditMaskString(EditMaskKeys.DecimalPositive4)]
        public BLDecimalRange RaisePostF
        {
            get
            {
                return raisePostF;
            }
            set
            {
                raisePostF = value;
            }
        }

        /// <summary>
        /// Wraps totalAF, which maps to the transport's totalAF member; the property spelling
        /// TotalAf is also the name used in GetOrderProperties lists.
        /// </summary>
        [FilterCategory, DisplayText("Total AF"), DescriptionText("Total aggression factor"), EditMaskString(EditMaskKeys.DecimalPositive4)]
        public BLDecimalRange TotalAf
        {
            get
            {
                return totalAF;
            }
            set
            {
                totalAF = value;
            }
        }

        [FilterCategory, DisplayText("WTSD"), DescriptionText("Went to showdown"), EditMaskString(EditMaskKeys.DecimalPositive4)]
        public BLDecimalRange WentToSd
        {
            get
            {
                return wentToSd;
            }
            set
            {
                wentToSd = value;
            }
        }

        [FilterCategory, DisplayText("WSD"), DescriptionText("Won at showdown"), EditMaskString(EditMaskKeys.DecimalPositive4)]
        public BLDecimalRange WonAtSd
        {
            get
            {
                return wonAtSd;
            }
            set
            {
                wonAtSd = value;
            }
        }

        [FilterCategory, DisplayText("BB fold to steal"), EditMaskString(EditMaskKeys.DecimalPositive4)]
        public BLDecimalRange BbFoldSteal
        {
            get
            {
                return bbFoldSteal;
            }
            set
            {
                bbFoldSteal = value;
            }
        }

        [FilterCategory, DisplayText("BTN fold to 3bet"), EditMaskString(EditMaskKeys.DecimalPositive4)]
        public BLDecimalRange BtnFold3Bet
        {
            get
            {
                return btnFold3Bet;
            }
            set
            {
                btnFold3Bet = value;
            }
        }

        [FilterCategory, DisplayText("Fold to 4Bet"), EditMaskString(EditMaskKeys.DecimalPositive4)]
        public BLDecimalRange Fold4Bet
        {
            get
            {
                return fold4Bet;
            }
            set
            {
                fold4Bet = value;
            }
        }

        [FilterCategory, DisplayText("Fold to 5Bet"), EditMaskString(EditMaskKeys.DecimalPositive4)]
        public BLDecimalRange Fold5Bet
        {
            get
            {
                return fold5Bet;
            }
            set
            {
                fold5Bet = value;
            }
        }

        [FilterCategory, DisplayText("SB fold to steal"), EditMaskString(EditMaskKeys.DecimalPositive4)]
        public BLDecimalRange SbFoldSteal
        {
            get
            {
                return sbFoldSteal;
            }
            set
            {
                sbFoldSteal = value;
            }
        }

        [FilterCategory, DisplayText("Steal from BTN"), EditMaskString(EditMaskKeys.DecimalPositive4)]
        public BLDecimalRange StealFromBtn
        {
            get
            {
                return stealFromBtn;
            }
            set
            {
                stealFromBtn = value;
            }
        }

        /// <summary>
        /// Wraps stealFromCO, so the property name StealFromCo, the field and the transport member
        /// stealFromCO differ only in case.
        /// </summary>
        [FilterCategory, DisplayText("Steal from CO"), EditMaskString(EditMaskKeys.DecimalPositive4)]
        public BLDecimalRange StealFromCo
        {
            get
            {
                return stealFromCO;
            }
            set
            {
                stealFromCO = value;
            }
        }

        #endregion

        /// <summary>
        /// Fills the statistics part of the transport and returns base.InitFilter's result, so a
        /// derived GetTransport gets back one object with every layer filled.
        /// </summary>
        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            // Direct cast: a transport that is not a TPlayerPokerGameStatisticsFilter or a derived
            // type throws InvalidCastException before any field is written.
            TPlayerPokerGameStatisticsFilter pokerGameStatisticsFilter = (TPlayerPokerGameStatisticsFilter)baseFilter;

            // Each line reads the property getter, not the field, so whatever was last set through
            // the properties is what goes into the transport.
            pokerGameStatisticsFilter.hands = TLConverter.PrepareInRangeFilter(Hands);
            pokerGameStatisticsFilter.bb100 = TLConverter.PrepareDecimalRange(Bb100);
            pokerGameStatisticsFilter.cbet = TLConverter.PrepareDecimalRange(Cbet);
            pokerGameStatisticsFilter.pfr = TLConverter.PrepareDecimalRange(Pfr);
            pokerGameStatisticsFilter.threeBetPf = TLConverter.PrepareDecimalRange(ThreeBetPf);
            pokerGameStatisticsFilter.vpip = TLConverter.PrepareDecimalRange(Vpip);
            pokerGameStatisticsFilter.attSteal = TLConverter.PrepareDecimalRange(AttSteal);
            pokerGameStatisticsFilter.call3Bet = TLConverter.PrepareDecimalRange(Call3Bet);
            pokerGameStatisticsFilter.callPostF = TLConverter.PrepareDecimalRange(CallPostF);
            pokerGameStatisticsFilter.fold3Bet = TLConverter.PrepareDecimalRange(Fold3Bet);
            pokerGameStatisticsFilter.foldPfAfterR = TLConverter.PrepareDecimalRange(FoldPfAfterR);
            pokerGameStatisticsFilter.foldPostF = TLConverter.PrepareDecimalRange(FoldPostF);
            pokerGameStatisticsFilter.foldSteal = TLConverter.PrepareDecimalRange(FoldSteal);
            pokerGameStatisticsFilter.raiseFCBet = TLConverter.PrepareDecimalRange(RaiseFcBet);
            pokerGameStatisticsFilter.raisePostF = TLConverter.PrepareDecimalRange(RaisePostF);
            pokerGameStatisticsFilter.totalAF = TLConverter.PrepareDecimalRange(TotalAf);
            pokerGameStatisticsFilter.wentToSd = TLConverter.PrepareDecimalRange(WentToSd);
            pokerGameStatisticsFilter.wonAtSd = TLConverter.PrepareDecimalRange(WonAtSd);
            // The inherited Tags property's Tags member is assigned as it is, with no TLConverter
            // step, unlike the ranges around it.
            pokerGameStatisticsFilter.tags = Tags.Tags;
            pokerGameStatisticsFilter.bbFoldSteal = TLConverter.PrepareDecimalRange(BbFoldSteal);
            pokerGameStatisticsFilter.btnFold3Bet = TLConverter.PrepareDecimalRange(BtnFold3Bet);
            pokerGameStatisticsFilter.fold4Bet = TLConverter.PrepareDecimalRange(Fold4Bet);
            pokerGameStatisticsFilter.fold5Bet = TLConverter.PrepareDecimalRange(Fold5Bet);
            pokerGameStatisticsFilter.sbFoldSteal = TLConverter.PrepareDecimalRange(SbFoldSteal);
            pokerGameStatisticsFilter.stealFromBtn = TLConverter.PrepareDecimalRange(StealFromBtn);
            pokerGameStatisticsFilter.stealFromCO = TLConverter.PrepareDecimalRange(StealFromCo);

            // Base fields are filled last, on the same object that was cast above, and the base's
            // return value is passed back unchanged.
            return base.InitFilter(baseFilter);
        }
    }
}
