/*
 * One counter value for a player and period, stored as TDecimal, with a counter type string.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPeriodicCounter : TIdentifiableTransportObject
    {
        public string counterType;
        public string period;
        public TGuid periodType;
        public TGuid playerId;
        public TDecimal value;
    }
}
