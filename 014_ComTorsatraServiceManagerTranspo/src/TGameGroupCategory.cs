/*
 * Identifiable record naming a game filter category and its meta type id.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGameGroupCategory : TIdentifiableTransportObject
    {
        public TGuid gameMetaType;
        public string name;
    }
}
