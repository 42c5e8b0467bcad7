/*
 * Selects a tournament player's hands by tournament and player guids and a nullable number
 * pattern.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TTournamentPlayerHandFilter : TBaseFilter
    {
        public long? handOrMatchNumberPattern;
        public TGuid tournamentGuid;
        public TGuid tournamentPlayerGuid;
    }
}
