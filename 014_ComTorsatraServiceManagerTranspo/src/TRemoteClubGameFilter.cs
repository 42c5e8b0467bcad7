/*
 * Filters remote club games by an explicit list of game ids.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRemoteClubGameFilter: TAbstractGameGroupFilter
    {
        public TGuid[] gameIds;
    }
}
