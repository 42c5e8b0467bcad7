/*
 * Id, name and status of a player group, used as a reference by several other records.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerGroupName : TIdentifiableTransportObject
    {
        public string name;
        public TGuid status;
    }
}
