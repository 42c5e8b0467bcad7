/*
 * Says which player levels may use one comp-point exchange type, or whether all levels may.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAllowedCompPointsExchangeType: TBaseTransportObject
    {
        public bool allPlayerLevel;
        public TGuid cpExchangeType;
        public TPlayerLevelName[] levels;
    }
}
