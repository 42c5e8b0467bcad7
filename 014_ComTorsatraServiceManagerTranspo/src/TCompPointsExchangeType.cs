/*
 * Holds codes for free cash, tournament buy-in and restricted cash withdrawal exchanges.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCompPointsExchangeType: TBaseTransportObject
    {
        public int freeCash;
        public int tournamentBuyIn;
        public int withdrawRestrictedCash;
    }
}
