/*
 * A player together with their array of game restrictions.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayersRestrictions : TBaseTransportObject
    {
        public TPlayer player;
        public TBaseGameRestriction[] restrictions;
    }
}
