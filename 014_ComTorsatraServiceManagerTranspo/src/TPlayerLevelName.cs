/*
 * A level name with a manual flag and an int priority.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerLevelName : TIdentifiableTransportObject
    {
        public bool manual;
        public string name;
        public int priority;
    }
}
