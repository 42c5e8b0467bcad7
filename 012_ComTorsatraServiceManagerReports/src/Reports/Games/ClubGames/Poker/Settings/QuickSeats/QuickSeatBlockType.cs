/*
 * Quick seat block kinds, explicit values 0 to 12: wizards come first at 0 to 3, then lists at 4
 * to 6 and DirectLink at 7, then smart tiles at 8 to 12, so values are not grouped by game.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats
{
    public enum QuickSeatBlockType
    {
        PokerTablesWizard = 0,
        PokerBoostWizard = 1,
        ChineseTablesWizard = 2,
        RummyTablesWizard = 3,
        TableList = 4,
        TournamentList = 5,
        WindfallList = 6,
        DirectLink = 7,
        ChineseTablesSmartTile = 8,
        PokerBoostSmartTile = 9,
        PokerTablesSmartTile = 10,
        RummyTablesSmartTile = 11,
        WindfallsSmartTile = 12
    }
}
