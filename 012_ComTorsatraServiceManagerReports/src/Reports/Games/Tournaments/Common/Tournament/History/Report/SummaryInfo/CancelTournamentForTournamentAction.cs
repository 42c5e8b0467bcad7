/*
 * Single-selection action that cancels the selected tournament, with its caption and required
 * permission supplied by the creator. CheckState asks CancelTournamentCommand whether cancelling
 * is enabled for the selection. Execute wraps the one selected object in a list and runs the same
 * command against that object's server.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.SitNGo;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.SummaryInfo
{
    internal class CancelTournamentForTournamentAction : SingleSelectionAction
    {
        private readonly string caption;

        public CancelTournamentForTournamentAction(string permission, string caption)
        {
            // Permission is a get-only override, so it can only be set here in the constructor.
            Permission = permission;
            this.caption = caption;
        }

        protected override string Permission { get; }

        public override string GetCaption()
        {
            return caption;
        }

        protected override bool CheckState(BLBase selectedObject)
        {
            // The selected object must implement ITournamentHistory, otherwise this cast throws
            // InvalidCastException.
            return CancelTournamentCommand.IsEnabled((ITournamentHistory) selectedObject);
        }

        protected override void Execute(BLBase selectedObject)
        {
            CancelTournamentCommand.Execute(new List<BLBase> { selectedObject }, selectedObject.Server);
        }
    }

}
