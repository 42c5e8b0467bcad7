/*
 * Comp points totals, each a TMoney, broken down by source. The sources are poker, Chinese poker
 * and rummy games, tournaments, sit-n-gos, windfalls, and casino and remote sources. Adjustments,
 * transfers, house balance and a converted total are included too. The record holds data only and
 * has no behavior.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCompPointsSummary : TIdentifiableTransportObject
    {
        public TMoney adjustments;

        public TMoney casinoGames;

        public TMoney chinesePokerGames;

        public TMoney chinesePokerRegularTournaments;

        public TMoney chinesePokerSitNGos;

        public TMoney chinesePokerWindfall;

        public TMoney houseBalance;

        public TMoney pokerGames;

        public TMoney pokerLiveTournaments;

        public TMoney pokerRegularTournaments;

        public TMoney pokerSitNGos;

        public TMoney remoteCasinoGames;

        public TMoney remoteClubGames;

        public TMoney rummyGames;

        public TMoney totalConverted;

        public TMoney totalRemoteTransfers;

        public TMoney transfers;

        public TMoney windfalls;
    }
}
