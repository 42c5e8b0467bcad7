/*
 * Adds a structureTypes array alongside the guids array inherited from TEntityItemArgs.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPayoutStructureItemArgs: TEntityItemArgs
    {
        public TGuid[] structureTypes;
    }
}
