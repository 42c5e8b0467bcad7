/*
 * Compares a player with an opponent: each side has statistics for playing apart and together,
 * plus collective ROI for both cases, suspicion ids, and the tournament and wallet type they
 * cover.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TTournamentOpponentStatistics: TIdentifiableTransportObject
    {
        public TDecimal collectiveRoiApart;
        public TDecimal collectiveRoiTogether;
        public TOpponentPlayerInfo opponent;
        public TTournamentPlayerStatistics opponentApart;
        public TTournamentPlayerStatistics opponentTogether;
        public TOpponentPlayerInfo player;
        public TTournamentPlayerStatistics playerApart;
        public TTournamentPlayerStatistics playerTogether;
        public TGuid[] suspicions;
        public TGuid tournamentType;
        public TGuid walletType;
    }
}
