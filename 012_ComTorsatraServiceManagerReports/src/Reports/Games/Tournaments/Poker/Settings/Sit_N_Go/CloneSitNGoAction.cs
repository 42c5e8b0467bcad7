/*
 * Report action that clones one selected sit'n'go setting through the poker sit'n'go setting
 * logic. It is offered only when that setting is not a satellite tournament.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.Report;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Sit_N_Go
{
    internal class CloneSitNGoAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Clone sit'n'go";
        }

        protected override string Permission => "Clone poker sit'n'go";

        protected override bool CheckState(BLBase selectedObject)
        {
            // Any selected object that is not a tournament setting report makes this cast throw.
            var tournamentSetting = (BLBaseTournamentSettingReport)selectedObject;
            return !tournamentSetting.IsSatelliteTournament;
        }

        protected override void Execute(BLBase selectedObject)
        {
            var sitNGo = (BLSitNGo) selectedObject;
            var sitNGoActionLogic = new PokerSitNGoSettingActionLogic(sitNGo.Server);
            // The clone call gets the setting's tournament type and GUID. The logic is built for
            // the selected object's own server.
            sitNGoActionLogic.Clone(sitNGo.TournamentType, sitNGo.Guid);
        }
    } 
}
