/*
 * Multi-selection action that disables poker sit'n'go settings. It is available when at least one
 * selected setting is in the Opened status. It hands the whole selection to
 * DisableSitNGoActionLogic, which keeps only the opened ones.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.Report;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Sit_N_Go
{
    internal class DisableSitNGoAction : MultiSelectionReportAction
    {
        protected override string Permission => "Disable poker sit'n'go setting";

        public override string GetCaption()
        {
            return "Disable sit'n'go";
        }

        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            // The first object's server supplies the status constants for the whole selection, and
            // First throws on an empty list. For example, one Opened and two closed settings make
            // the action available.
            var server = selectedObjects.First().Server;
            var constants = SessionDataCache.Instance[server].Constants;
            var blTourneySettingsStatuses = constants.TourneySettingsStatuses;
            return selectedObjects.Cast<BLBaseTournamentSettingReport>()
                .Any(setting => setting.Status.Selected.Equals(blTourneySettingsStatuses.Opened));
        }

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            // Every selected item is passed on. The logic class does the Opened filtering and
            // shows the confirmation dialog.
            var disableSitNGoActionLogic = new DisableSitNGoActionLogic(selectedObjects.Cast<BLBaseTournamentSettingReport>(), server);
            disableSitNGoActionLogic.Call();
        }
    }
}
