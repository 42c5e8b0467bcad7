/*
 * Two flags paired with the array of ids they concern.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSetPokerTableGroupStatusArgs : TBaseTransportObject
    {
        public bool active;
        public bool boost;
        public TGuid[] ids;
    }
}
