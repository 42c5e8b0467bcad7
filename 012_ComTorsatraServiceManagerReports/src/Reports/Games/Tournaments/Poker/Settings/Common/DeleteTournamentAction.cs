/*
 * Concrete delete action whose caption and permission come from the caller. It is shown only when
 * the selected setting's status equals the server's Virgin status constant and is hidden
 * otherwise.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.Report;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common
{
    internal class DeleteTournamentAction : DeleteTournamentSettingAction
    {
        private readonly string caption;

        public DeleteTournamentAction(string caption, string permission)
        {
            this.caption = caption;
            Permission = permission;
        }

        public override string GetCaption()
        {
            return caption;
        }

        protected override string Permission { get; }

        protected override ActionState CheckActionState(Com.Torsatra.ServiceManager.BizLogic.BLBase selectedObject)
        {
            // The cast throws InvalidCastException if the selection is not a tournament setting
            // report row.
            var setting = (BLBaseTournamentSettingReport) selectedObject;
            // The status constant is looked up per server, so the comparison uses the constants of
            // the server that owns the selected row.
            if (!setting.StatusId.Equals(SessionDataCache.Instance[selectedObject.Server].Constants.TourneySettingsStatuses.Virgin))
            {
                return ActionState.Hide;
            }

            return ActionState.NORMAL;
        }
    }
}
