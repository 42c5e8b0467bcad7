/*
 * Quick seat UI kinds with explicit values 0 to 2; SeatingWizard is the default.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.View
{
    internal enum QuickSeatUiType
    {
        SeatingWizard = 0,
        GamesList = 1,
        DirectLink = 2
    }
}
