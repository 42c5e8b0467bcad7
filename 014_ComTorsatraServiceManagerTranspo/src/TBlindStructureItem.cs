/*
 * A TEntityItem with two flags, both false unless they are set.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TBlindStructureItem: TEntityItem
    {
        public bool editable;
        public bool hasZeroAnteLevel;
    }
}
