/*
 * Base action that opens a tournament setting from a single selected object. The selection may be
 * either a setting report object or a tournament history entry. Subclasses create the logic object
 * for each kind of input; the setting object itself, or the history entry's settings id, is then
 * passed to it.
 */
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.Report;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings
{
	internal abstract class OpenTournamentActionBase : SingleSelectionAction
	{
		protected override void Execute(BizLogic.BLBase selectedObject)
		{
			if (selectedObject is BLBaseTournamentSettingReport blBasePokerTournamentSetting)
			{
				CreateOpenTournamentSettingActionLogic(blBasePokerTournamentSetting).Call(blBasePokerTournamentSetting);
			}
			else if (selectedObject is ITournamentHistory tournamentHistory)
			{
				CreateOpenTournamentSettingActionLogic(tournamentHistory).Call(tournamentHistory.SettingsId);
			}
			else
			{
				// Any other selection type, including null, raises a TorsatraException that names
				// the object.
				throw new TorsatraException("Unsupported type: " + selectedObject);
			}
		}

		protected abstract BaseOpenTournamentSettingActionLogic CreateOpenTournamentSettingActionLogic(BLBaseTournamentSettingReport tournamentSetting);

		protected abstract BaseOpenTournamentSettingActionLogic CreateOpenTournamentSettingActionLogic(ITournamentHistory tournamentHistory);
	}
}
