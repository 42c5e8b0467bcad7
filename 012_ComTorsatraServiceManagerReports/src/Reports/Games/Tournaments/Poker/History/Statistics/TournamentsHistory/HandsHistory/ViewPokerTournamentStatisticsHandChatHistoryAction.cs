/*
 * Offers a chat-history view for a selected hand row in the poker tournament statistics report.
 * CheckState enables the action only when the row's wallet belongs to the general wallet attribute
 * group, looked up through the session cache of the row's own server. Execute copies the
 * tournament id, type, hand number and name from the row, together with its server, into
 * TournamentChatHistoryActionLogic and runs it.
 */
using System;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Statistics.TournamentsHistory.HandsHistory
{
	internal class ViewPokerTournamentStatisticsHandChatHistoryAction : BaseViewPokerChatHistoryAction
	{
		protected override bool CheckState(BLBase selectedObject) 
		{
			// The cast throws InvalidCastException if the action is attached to any row type other
			// than PokerTournamentStatisticsHandHistoryReport.
			var obj = (PokerTournamentStatisticsHandHistoryReport)selectedObject;
			var walletType = SessionDataCache.Instance[selectedObject.Server].GetWalletType(obj.WalletId);
			return WalletAttributes.General.Contains(walletType.WalletAttribute);
		}

		protected override void Execute(BLBase selectedObject)
		{
			var obj = (PokerTournamentStatisticsHandHistoryReport)selectedObject;
			var tournamentType = obj.TourneyType;
			var handNumber = obj.HandNumber;
			var tournamentName = obj.TournamentName;
			new TournamentChatHistoryActionLogic(obj.TournamentId, tournamentType, handNumber, tournamentName, selectedObject.Server).Call();
		}
	}
}
