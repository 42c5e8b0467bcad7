/*
 * Minimal id, name and status view of an avatar pack for selection lists.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAvatarsPackComboItem : TIdentifiableTransportObject
    {
        public string name;
        public TGuid status;
    }
}
