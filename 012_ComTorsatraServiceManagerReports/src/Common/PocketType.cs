/*
 * Wallet pocket kinds; names and values match WalletPocket one to one.
 */
namespace Com.Torsatra.ServiceManager.Reports.Common
{
    public enum PocketType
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
