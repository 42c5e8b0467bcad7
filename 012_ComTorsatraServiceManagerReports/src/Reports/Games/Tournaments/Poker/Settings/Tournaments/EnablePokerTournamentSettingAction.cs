/*
 * Enables the schedule of one selected poker tournament setting. It builds the open-setting logic
 * for the row's server and lets EnableTournamentActionLogic run with the row and that logic.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Tournaments
{
    class EnablePokerTournamentSettingAction : BaseTournamentSettingAction
    {
        public override string GetCaption()
        {
            return "Enable tournament schedule";
        }

        protected override string Permission
        {
            get { return "Enable poker tournament schedule"; }
        }

        protected override void Execute(BLBase selectedObject)
        {
            // The selected row must be a BLTournament; any other type throws InvalidCastException
            // here.
            var tournamentSetting = (BLTournament)selectedObject;
            var service = new OpenPokerTournamentSettingActionLogic(tournamentSetting.Server);

            new EnableTournamentActionLogic(tournamentSetting, service).Call();
        }
    }
}
