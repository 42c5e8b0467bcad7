/*
 * List row for a rake structure: only a name and an active flag.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRakeStructureListItem: TIdentifiableTransportObject
    {
        public bool active;
        public string name;
    }
}
