/*
 * Named comp-point earn structure with a structure type, a default flag, stake ranges and game
 * filters.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCompPointsEarnStructure: TBaseTransportObject
    {
        public bool defaultStructure;
        public TAbstractGameGroupFilter[] filter;
        public string name;
        public TDecimalRange[] stakes;
        public TGuid structureType;
    }
}
