/*
 * Rules for distributing tournament prizes, explicit values 0 to 4; HalfEquallyHalfByChips is the
 * default.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes
{
    internal enum PrizesDistributionRule
    {
        HalfEquallyHalfByChips = 0,
        ReturnContributions = 1,
        LowestPrizeRestByChips = 2,
        TakePrizePoolToHouse = 3,
        TicketToAll = 4
    }
}
