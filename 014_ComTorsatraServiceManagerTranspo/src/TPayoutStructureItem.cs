/*
 * A TEntityItem that adds an editable flag and a structureType id.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPayoutStructureItem: TEntityItem
    {
        public bool editable;
        public TGuid structureType;
    }
}
