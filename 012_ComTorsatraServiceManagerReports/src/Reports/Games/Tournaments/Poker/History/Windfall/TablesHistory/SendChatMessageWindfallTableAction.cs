/*
 * Chat-message action for Windfall tournament tables that keeps the base tournament table
 * behaviour and only requires its own permission.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.SendChatMessage;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.TablesHistory
{
    class SendChatMessageWindfallTableAction : SendChatMessageTournamentTableAction
    {
        protected override string Permission
        {
            get
            {
                return "Send message to windfall tables chat (Windfall Explorer)";
            }
        }
    }
}
