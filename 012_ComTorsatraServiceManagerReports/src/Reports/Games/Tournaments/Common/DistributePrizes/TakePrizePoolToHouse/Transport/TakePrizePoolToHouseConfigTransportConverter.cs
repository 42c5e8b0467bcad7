/*
 * An extension method that builds the transport config for the take-prize-pool-to-house rule. It
 * copies PayKoBounty and ReturnHouseFee into the matching lowercase transport fields and sets
 * nothing else.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.TakePrizePoolToHouse;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.TakePrizePoolToHouse.Transport
{
    static class TakePrizePoolToHouseConfigTransportConverter
    {
        public static TTakePrizePoolToHouseConfig CreateTransport(this TakePrizePoolToHouseConfig config)
        {
            return new TTakePrizePoolToHouseConfig()
            {
                payKoBounty = config.PayKoBounty,
                returnHouseFee = config.ReturnHouseFee
            };
        }
    }
}
