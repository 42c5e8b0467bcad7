/*
 * Per-player game revenue row under an agent: bets, wins and house revenue for casino games, bets,
 * wins and rake for tables, buy-in, fee and payout for tournaments, buy-in, payout and house
 * revenue for remote games, plus totals, earned Cp, link status and movement info.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TGameRevenueFromPlayersItem : TIdentifiableTransportObject {
        public TGuid agentId;
        public string agentLogin;
        public TMoney casinoGamesBets;
        public TMoney casinoGamesHouseRevenue;
        public TMoney casinoGamesWins;
        public TGuid linkStatus;
        public TReferringMovementInfo movementInfo;
        public TPlayer player;
        public TMoney remoteGamesBuyIn;
        public TMoney remoteGamesHouseRevenue;
        public TMoney remoteGamesPayout;
        public TMoney tablesBets;
        public TMoney tablesRake;
        public TMoney tablesWins;
        public TMoney totalEarnedCp;
        public TMoney totalPlayerGainLoss;
        public TMoney totalProceeds;
        public TMoney totalRevenue;
        public TMoney tournamentsBuyIn;
        public TMoney tournamentsFee;
        public TMoney tournamentsPayout;

        public TGameRevenueFromPlayersItem() {
        }
    }
}
