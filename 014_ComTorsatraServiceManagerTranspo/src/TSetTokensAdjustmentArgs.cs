/*
 * A tokens adjustment amount and comment for an array of player ids.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSetTokensAdjustmentArgs : TBaseTransportObject
    {
        public TMoney adjustment;
        public string comment;
        public TGuid[] playerGuids;
    }
}
