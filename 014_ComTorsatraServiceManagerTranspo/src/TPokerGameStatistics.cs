/*
 * Totals poker statistics for one gamer in one game at one seat count: hand and won-hand counts,
 * the amount won, stake and ante levels, and TDecimal rates such as vpip, pfr and the fold, steal,
 * bet and showdown figures. TPokerTableStatisticsByPosition extends it with a position.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPokerGameStatistics : TBaseTransportObject
    {
        public TMoney amountWon;
        public TMoney ante;
        public TDecimal attSteal;
        /// <summary>
        /// bb100 and the stake and ante fields have no counterparts in TPokerTournamentStatistics.
        /// </summary>
        public TDecimal bb100;
        public TDecimal bbFoldSteal;
        public TDecimal btnFold3Bet;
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
        public TMoney highStake;
        public TMoney lowStake;
        public TDecimal pfr;
        public TDecimal raiseFCBet;
        public TDecimal raisePostF;
        public TDecimal sbFoldSteal;
        public int seats;
        public TDecimal stealFromBtn;
        public TDecimal stealFromCO;
        public TDecimal threeBetPF;
        public TDecimal totalAF;
        public TDecimal vpip;
        public TDecimal wentToSd;
        public TDecimal wonAtSd;
    }
}
