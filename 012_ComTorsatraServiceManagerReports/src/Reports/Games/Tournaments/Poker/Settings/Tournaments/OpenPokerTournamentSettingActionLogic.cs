/*
 * Poker version of the settings opener, registered with the poker edit and view permission names.
 * It opens non-editable settings in a schedule-only editor.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.Report;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Tournaments
{
	internal class OpenPokerTournamentSettingActionLogic : BaseOpenTournamentSettingActionLogic
	{
		/// <summary>
		/// These permission names match the ones OpenTournamentAction declares.
		/// </summary>
		public OpenPokerTournamentSettingActionLogic(IServer server) : base(server, "Edit poker tournament setting", "View poker tournament setting")
		{
		}

        protected override ITournamentSettingActionLogic CreateActionLogic()
        {
            return new PokerRegularTournamentSettingActionLogic(server);
        }

        public override void Call(BLBaseTournamentSettingReport tournamentSettingReport)
        {
			// With edit rights but a setting that is not editable, only the schedule is opened for
			// editing, with general settings read-only; all other cases use the base behaviour.
			if (editSettingEnabled && !IsEditable(tournamentSettingReport))
            {     
                var guid = tournamentSettingReport.Guid;
                var status = tournamentSettingReport.Status.GetCurrentItemText;
                var logic = new PokerRegularTournamentSettingActionLogic(server);
                logic.EditSchedule(tournamentSettingReport.TournamentType, status, guid);
            }
            else
            {
                base.Call(tournamentSettingReport);
            }
        }
	}
}
