/*
 * Filter for poker game statistics: TDecimalRange bounds for many of the rates named in
 * TPokerGameStatistics, a date range, integer ranges for hands and seats, and lists of game names,
 * players, tags and hand or table attribute states. TPokerGameStatisticsFilter and
 * TPokerGameStatisticsHandFilter extend it.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerPokerGameStatisticsFilter : TBaseFilter
    {
        public TDecimalRange attSteal;
        public TDecimalRange bb100;
        public TDecimalRange bbFoldSteal;
        public TDecimalRange btnFold3Bet;
        public TDecimalRange call3Bet;
        public TDecimalRange callPostF;
        /// <summary>
        /// Named cbet here but cbetFlop in TPokerGameStatistics, so filter fields do not map to
        /// statistic fields by name one to one.
        /// </summary>
        public TDecimalRange cbet;
        public TDateRange date;
        public TDecimalRange fold3Bet;
        public TDecimalRange fold4Bet;
        public TDecimalRange fold5Bet;
        public TDecimalRange foldPfAfterR;
        public TDecimalRange foldPostF;
        public TDecimalRange foldSteal;
        public string[] gameNames;
        public TAttributeState[] handAttributes;
        public TIntRange hands;
        public TDecimalRange highStake;
        /// <summary>
        /// The net range here has no field of the same name in TPokerGameStatistics, which uses
        /// amountWon.
        /// </summary>
        public TDecimalRange net;
        public TDecimalRange pfr;
        public TGuid[] players;
        public TDecimalRange raiseFCBet;
        public TDecimalRange raisePostF;
        public TDecimalRange sbFoldSteal;
        public TIntRange seats;
        public TDecimalRange stealFromBtn;
        public TDecimalRange stealFromCO;
        public TAttributeState[] tableAttributes;
        public string[] tags;
        /// <summary>
        /// threeBetPf here and threeBetPF in TPokerGameStatistics differ in casing, which matters
        /// to any name-based mapping.
        /// </summary>
        public TDecimalRange threeBetPf;
        public TDecimalRange totalAF;
        public TDecimalRange vpip;
        public TDecimalRange wentToSd;
        public TDecimalRange wonAtSd;
    }
}
