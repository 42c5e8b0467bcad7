/*
 * Tournament counterpart of TPlayerPokerGameStatisticsFilter, declared as a separate class rather
 * than a subclass. It has most of the same TDecimalRange rate bounds, ranges for buy-in cost, roi
 * and tournament count, separate start and finish date ranges, and lists of tournament ids, types
 * and attribute states. It has no bb100, highStake or table attribute fields, and a change to
 * either filter does not reach the other.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerPokerTournamentStatisticsFilter : TBaseFilter
    {
        public TDecimalRange attSteal;
        public TDecimalRange bbFoldSteal;
        public TDecimalRange btnFold3Bet;
        public TDecimalRange buyInCost;
        public TDecimalRange call3Bet;
        public TDecimalRange callPostF;
        public TDecimalRange cbet;
        /// <summary>
        /// Finish and start dates are two independent ranges, where the game filter has a single
        /// date range.
        /// </summary>
        public TDateRange finishDate;
        public TDecimalRange fold3Bet;
        public TDecimalRange fold4Bet;
        public TDecimalRange fold5Bet;
        public TDecimalRange foldPfAfterR;
        public TDecimalRange foldPostF;
        public TDecimalRange foldSteal;
        public string[] gameNames;
        public TAttributeState[] handAttributes;
        public TIntRange hands;
        public TDecimalRange net;
        public TDecimalRange pfr;
        public TGuid[] players;
        public TDecimalRange raiseFCBet;
        public TDecimalRange raisePostF;
        public TDecimalRange roi;
        public TDecimalRange sbFoldSteal;
        public TIntRange seats;
        public TDateRange startDate;
        public TDecimalRange stealFromBtn;
        public TDecimalRange stealFromCO;
        public string[] tags;
        public TDecimalRange threeBetPf;
        public TDecimalRange totalAF;
        public TAttributeState[] tournamentAttributes;
        public TGuid[] tournamentIds;
        public TGuid[] tournamentTypes;
        /// <summary>
        /// A TIntRange that bounds a count, while tournamentIds and tournamentTypes list exact
        /// values.
        /// </summary>
        public TIntRange tournaments;
        public TDecimalRange vpip;
        public TDecimalRange wentToSd;
        public TDecimalRange wonAtSd;
    }
}
