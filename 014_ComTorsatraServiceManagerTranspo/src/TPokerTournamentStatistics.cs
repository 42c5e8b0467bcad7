/*
 * Tournament counterpart of TPokerGameStatistics, declared separately rather than inherited. It
 * has the same TDecimal rate fields, adds buy-in cost, roi, a tournament count, a type and tags,
 * and lacks bb100, the stake fields and ante.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPokerTournamentStatistics : TBaseTransportObject
    {
        public TMoney amountWon;
        public TDecimal attSteal;
        public TDecimal bbFoldSteal;
        public TDecimal btnFold3Bet;
        public TMoney buyInCost;
        public TDecimal call3Bet;
        public TDecimal callPostF;
        public TDecimal cbetFlop;
        public TDecimal fold3Bet;
        public TDecimal fold4Bet;
        public TDecimal fold5Bet;
        public TDecimal foldPfAfterR;
        public TDecimal foldPostF;
        public TDecimal foldSteal;
        public string gameName;
        public TGamer gamer;
        public int hands;
        public int handsWon;
        public TDecimal handsWonPercent;
        public TDecimal pfr;
        public TDecimal raiseFCBet;
        public TDecimal raisePostF;
        /// <summary>
        /// roi is a TDecimal like the rates, while buyInCost and amountWon are TMoney.
        /// </summary>
        public TDecimal roi;
        public TDecimal sbFoldSteal;
        public int seats;
        public TDecimal stealFromBtn;
        public TDecimal stealFromCO;
        public TDecimal threeBetPF;
        public TDecimal totalAF;
        public string[] tournamentTags;
        public TGuid tournamentType;
        /// <summary>
        /// A plain int count that defaults to zero when unset, next to hands and handsWon.
        /// </summary>
        public int tournamentsCount;
        public TDecimal vpip;
        public TDecimal wentToSd;
        public TDecimal wonAtSd;
    }
}
