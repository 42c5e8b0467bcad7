/*
 * Offers a "Clone tournament" action for a single selected poker tournament setting row.
 * CheckState enables it only when the selected setting is not a satellite tournament. Execute
 * passes the row's server, tournament type and GUID to Clone on the regular poker tournament
 * setting logic.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.Report;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.
    Poker.Settings.Tournaments
{
    class CloneTournamentAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Clone tournament";
        }

        protected override string Permission
        {
            get { return "Clone poker tournament"; }
        }

        protected override bool CheckState(BLBase selectedObject)
        {
            return !((BLBaseTournamentSettingReport)selectedObject).IsSatelliteTournament;
        }

        protected override void Execute(BLBase selectedObject)
        {
            // The cast requires the selected row to be a BLTournament; any other type throws
            // InvalidCastException here.
            var transport = (BLTournament)selectedObject;
            new PokerRegularTournamentSettingActionLogic(transport.Server).Clone(
                transport.TournamentType,
                transport.Guid);
        }
    }
}
