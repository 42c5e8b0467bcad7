/*
 * Carries no data, so only the type of the message conveys anything.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.PaytableTemplates
{
    internal class ContestPaytableSelectionChangedMessage
    {
    }
}
