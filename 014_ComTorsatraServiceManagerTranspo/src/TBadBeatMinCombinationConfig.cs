/*
 * Gives a caption and a set of card combinations for one game type.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TBadBeatMinCombinationConfig : TBaseTransportObject
    {
        public string caption;
        public TCombination[] combinations;
        public TGuid gameType;
    }
}
