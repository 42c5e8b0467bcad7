/*
 * Pairs a blacklist type id and a string value with a player.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCheckFraudRecord : TIdentifiableTransportObject
    {
        public TGuid blackListType;
        public TPlayer player;
        public string value;
    }
}
