/*
 * Empty common base for the game filters held in TCompPointsEarnStructure.filter.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAbstractGameGroupFilter: TBaseTransportObject
    {
    }
}
