/*
 * Action on a single selected contest setting that clones it through ContestSettingActionLogic,
 * passing its id, contest type and schedule type; it is enabled only for a known contest type.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings
{
    /// <summary>
    /// Клонировать CashDrop
    /// </summary>
    internal class CloneContestSettingAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Clone contest setting";
        }

        protected override string Permission => "Clone contest setting";

        /// <summary>
        /// The cast assumes the selection is a ContestSettingsReport and throws
        /// InvalidCastException otherwise.
        /// </summary>
        protected override bool CheckState(BLBase selectedObject)
        {
            return ((ContestSettingsReport)selectedObject).ContestType != ContestType.Unknown;
        }

        protected override void Execute(BLBase selectedObject, IController controller)
        {
            var contestsSettingsReport = (ContestSettingsReport)selectedObject;
            var actionLogic = new ContestSettingActionLogic(contestsSettingsReport.Server, controller.LinksManager);
            actionLogic.Clone(contestsSettingsReport.Guid, contestsSettingsReport.ContestType, contestsSettingsReport.Schedule.Type);
        }

        protected override void Execute(BLBase selectedObject)
        {
            // Only the overload taking a controller can run; this one always throws.
            throw new System.NotSupportedException();
        }
    }
}
