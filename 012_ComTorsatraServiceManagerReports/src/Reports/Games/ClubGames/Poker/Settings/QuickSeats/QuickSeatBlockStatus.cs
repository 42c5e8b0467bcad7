/*
 * Block status: Active is 0 and the default, Inactive is 1.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats
{
    internal enum QuickSeatBlockStatus
    {
        Active = 0,
        Inactive = 1
    }
}
