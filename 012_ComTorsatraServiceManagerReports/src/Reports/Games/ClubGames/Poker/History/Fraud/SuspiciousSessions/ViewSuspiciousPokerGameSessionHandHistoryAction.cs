/*
 * Opens detailed hand history for the selected suspicious session. The action is enabled only when
 * the row's Hands link is on, which means the session has at least one hand. It then passes the
 * row's Guid and server to DetailedHandHistoryService.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.SuspiciousSessions
{
	internal class ViewSuspiciousPokerGameSessionHandHistoryAction : BaseViewDetailedHandHistoryAction
	{
		/// <summary>
		/// The cast expects a SuspiciousPokerGameSessionReport row; any other selection type throws
		/// InvalidCastException.
		/// </summary>
		protected override bool CheckState(BLBase selectedObject)
		{
			return ((SuspiciousPokerGameSessionReport) selectedObject).Hands.Showlink;
		}

		protected override void Execute(BLBase selectedObject)
		{
			SuspiciousPokerGameSessionReport suspiciousPokerGameSessionReport = (SuspiciousPokerGameSessionReport) selectedObject;

			DetailedHandHistoryService.ViewPlayerHandHistory(suspiciousPokerGameSessionReport.Guid, suspiciousPokerGameSessionReport.Server);
		}
	}
}
