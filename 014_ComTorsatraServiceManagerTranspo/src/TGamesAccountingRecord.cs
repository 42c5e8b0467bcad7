/*
 * One accounting row per game: opening and closing balances and the TMoney movements recorded with
 * them, such as bets, bonus bets, payouts, the jackpot payout and turnover, tagged by game and
 * category.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGamesAccountingRecord : TIdentifiableTransportObject
    {
        public TMoney activitySimulator;
        public TMoney bets;
        public TMoney bonusBets;
        public TMoney closingBalance;
        /// <summary>
        /// This percent is a TDecimal, unlike the long gain or loss percents in TGamePlayer and
        /// TPlayerGameSession.
        /// </summary>
        public TDecimal gainLossPercent;
        public TGameName game;
        public TMoney gameBonusPayouts;
        public TGuid gameCategory;
        public TMoney jackpotPayout;
        public TMoney openingBalance;
        public TMoney payouts;
        public TMoney totalTurnover;
    }
}
