/*
 * Pairs a list of contest guids with a single visible flag.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSetContestVisibilityArgs : TBaseTransportObject
    {
        public TGuid[] contestGuids;
        public bool visible;
    }
}
