/*
 * Filter that narrows hands in one tournament to the given gamers and an optional long number
 * pattern.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerTournamentOpponentStatisticsHandsFilter : TBaseFilter
    {
        public TGuid[] gamerIds;
        public long? handOrMatchNumberPattern;
        public TGuid tournamentId;
    }
}
