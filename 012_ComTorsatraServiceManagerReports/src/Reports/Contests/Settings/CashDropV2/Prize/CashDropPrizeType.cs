/*
 * Prize kinds in pairs: each even value is a base kind, and the next odd value is its
 * DifferByStakes variant.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDropV2.Prize
{
    internal enum CashDropPrizeType
    {
        Bonuses = 0,
        BonusesDifferByStakes = 1,
        Jackpot = 2,
        JackpotDifferByStakes = 3,
        PrizePool = 4,
        PrizePoolDifferByStakes = 5,
    }
}
