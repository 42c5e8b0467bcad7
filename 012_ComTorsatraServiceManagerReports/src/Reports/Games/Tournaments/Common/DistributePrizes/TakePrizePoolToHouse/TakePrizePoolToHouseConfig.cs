/*
 * Immutable settings for the take-prize-pool-to-house rule: the PayKoBounty flag and the
 * ReturnHouseFee flag, both fixed at construction.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.TakePrizePoolToHouse
{
    internal class TakePrizePoolToHouseConfig : RuleConfig
    {
        public TakePrizePoolToHouseConfig(
            bool payKoBounty,
            bool returnHouseFee)
        {
            PayKoBounty = payKoBounty;
            ReturnHouseFee = returnHouseFee;
        }

        public bool PayKoBounty { get; }

        public bool ReturnHouseFee { get; }
    }
}
