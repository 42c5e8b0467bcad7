/*
 * One place a player group is used: its guid, name and type.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerGroupUsage : TBaseTransportObject
    {
        public TGuid guid;
        public string name;
        public TGuid type;
    }
}
