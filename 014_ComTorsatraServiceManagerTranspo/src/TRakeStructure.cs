/*
 * Named rake structure that holds an array of TRakeSettings and an array of TIntRange.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRakeStructure : TIdentifiableTransportObject
    {
        public string name;
        public TRakeSettings[] rakes;
        public TIntRange[] ranges;
    }
}
