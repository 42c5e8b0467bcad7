/*
 * Wallet pocket kinds with explicit values 0 to 6, matching PocketType.
 */
namespace Com.Torsatra.ServiceManager.Reports.Common.Wallet
{
    public enum WalletPocket
    {
        Bonus = 0,

        Cash = 1,

        Tickets = 2,

        Tm = 3,

        TmTickets = 4,

        LiveTickets = 5,

        GameBonus = 6
    }
}
