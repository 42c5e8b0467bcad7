/*
 * Hands history view modes with explicit values 0 to 2; Regular is the default.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View
{
    public enum ViewMode
    {
        Regular = 0,
        HandsFromReport = 1,
        FoundHands = 2
    }
}
