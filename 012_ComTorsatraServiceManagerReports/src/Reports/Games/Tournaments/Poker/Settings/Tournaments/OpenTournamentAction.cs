/*
 * Menu action that opens poker tournament settings. It declares both poker permissions and creates
 * a poker opener bound to the server of the report row or history entry.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.Report;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Tournaments
{
	internal class OpenTournamentAction : OpenTournamentActionBase
	{
		public override string GetCaption()
		{
			return "Open tournament settings";
		}

		public override PermissionsInfo GetPermissions()
		{
			// The action is available with either the edit or the view permission.
			return new PermissionsInfo(new[]
			{
				"Edit poker tournament setting",
				"View poker tournament setting"
			});
		}

		protected override BaseOpenTournamentSettingActionLogic CreateOpenTournamentSettingActionLogic(BLBaseTournamentSettingReport tournamentSetting)
		{
			return new OpenPokerTournamentSettingActionLogic(tournamentSetting.Server);
		}

		protected override BaseOpenTournamentSettingActionLogic CreateOpenTournamentSettingActionLogic(ITournamentHistory tournamentHistory)
		{
			return new OpenPokerTournamentSettingActionLogic(tournamentHistory.Server);
		}
	}
}
