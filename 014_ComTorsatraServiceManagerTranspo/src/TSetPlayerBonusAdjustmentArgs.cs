/*
 * A bonus adjustment amount and comment for an array of player ids.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSetPlayerBonusAdjustmentArgs : TBaseTransportObject
    {
        public TMoney adjustment;
        public string comment;
        public TGuid[] playerGuids;
    }
}
