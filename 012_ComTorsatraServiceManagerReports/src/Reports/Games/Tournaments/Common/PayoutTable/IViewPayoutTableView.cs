/*
 * Smaller view contract: shows itself and receives the loaded payout table.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable
{
    internal interface IViewPayoutTableView
    {
        void Show();

        void OnLoad(bool isLoaded, BLBasePayoutTable payoutTable);
    }
}
