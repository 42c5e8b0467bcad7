/*
 * Message carrying one flag, Enabled, fixed in the constructor and readable only.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.PaytableTemplates
{
    public class ContestPaytableSelectionEnabledMessage
    {
        public ContestPaytableSelectionEnabledMessage(bool enabled)
        {
            Enabled = enabled;
        }

        public bool Enabled { get; }
    }
}
