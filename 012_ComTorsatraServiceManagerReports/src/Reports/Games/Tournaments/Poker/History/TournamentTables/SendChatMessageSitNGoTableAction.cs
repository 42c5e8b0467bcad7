/*
 * Sit'n'go variant of the tournament table chat action; it differs only in the permission name it
 * reports.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.SendChatMessage;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentTables
{
	internal class SendChatMessageSitNGoTableAction : SendChatMessageTournamentTableAction
	{
		protected override string Permission => "Send message to sit'n'go tables chat (Sit'n'Go Explorer)";
	}
}
