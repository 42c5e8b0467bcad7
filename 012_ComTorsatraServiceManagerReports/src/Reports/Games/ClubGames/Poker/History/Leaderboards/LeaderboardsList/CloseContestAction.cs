/*
 * Report action that opens the close-contest dialog for a selected contest. It is enabled only for
 * scheduled contests that are not satellite tournaments. It runs through the controller overload
 * so the dialog gets the controller's links manager for opening contest settings; the overload
 * without a controller throws NotSupportedException.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.PaytableTemplates;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList
{
    internal class CloseContestAction : SingleSelectionAction
	{
        public override string GetCaption() => "Close contest";

        protected override string Permission => "Close contest";

        protected override bool CheckState(BLBase selectedObject)
		{
			ContestReport selectedObject1 = (ContestReport) selectedObject;
			return selectedObject1.ContestStatus == ContestStatus.Scheduled && selectedObject1.ContestType != ContestType.SatelliteTournament;
		}

		protected override void Execute(BLBase selectedObject, IController controller) => new CloseContestActionLogic((ContestReport) selectedObject, controller.LinksManager).Call();

		protected override void Execute(BLBase selectedObject)
		{
			throw new System.NotSupportedException();
		}
	}
}
