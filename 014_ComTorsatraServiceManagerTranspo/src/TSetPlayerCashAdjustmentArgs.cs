/*
 * A cash adjustment amount and comment for an array of player ids, shaped like the bonus one.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSetPlayerCashAdjustmentArgs : TBaseTransportObject
    {
        public TMoney adjustment;
        public string comment;
        public TGuid[] playerGuids;
    }
}
