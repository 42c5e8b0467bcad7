/*
 * Filters remote casino games by an explicit list of game ids.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRemoteCasinoGameFilter: TAbstractGameGroupFilter
    {
        public TGuid[] gameIds;
    }
}
