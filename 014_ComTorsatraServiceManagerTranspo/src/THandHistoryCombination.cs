/*
 * Holds a combination name, its cards as a single string, and the dead and fantasy flags.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class THandHistoryCombination : TBaseTransportObject
    {
        public string cards;
        public bool dead;
        public bool fantasy;
        public string name;
    }
}
