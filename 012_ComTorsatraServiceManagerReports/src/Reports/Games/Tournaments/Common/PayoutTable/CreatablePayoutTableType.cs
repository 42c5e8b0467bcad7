/*
 * Payout table kinds that can be created: CashByPlace 0, Satellite 1, Windfall 2.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable
{
    internal enum CreatablePayoutTableType
    {
        CashByPlace = 0,
        Satellite,
        Windfall
    }
}
