/*
 * Holds the comp-point earn settings for one game group type, with its list of earn structures.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCompPointsEarnSettings: TIdentifiableTransportObject
    {
        public TGuid gameGroupType;
        public TCompPointsEarnStructure[] structures;
    }
}
