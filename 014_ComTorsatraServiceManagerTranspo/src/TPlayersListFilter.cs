/*
 * Extends the players filter with a nullable clan id and a clan name mask.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayersListFilter : TPlayersFilter
    {
        public int? clanId;
        public string clanNameMask;
    }
}
