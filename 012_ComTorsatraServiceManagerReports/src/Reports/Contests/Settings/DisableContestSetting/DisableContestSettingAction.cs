/*
 * Context action for a contest setting report that lets an enabled setting be disabled. CheckState
 * decides from the selected ContestSettingsReport whether the action is offered. Execute opens the
 * disable window bound to that setting and to a repository for its server.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.DisableContestSetting.View;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.DisableContestSetting
{
    internal class DisableContestSettingAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Disable contest setting";
        }

        protected override string Permission => "Disable contest setting";

        protected override bool CheckState(BLBase selectedObject)
        {
            ContestSettingsReport settings = (ContestSettingsReport) selectedObject;

            //
            // Only enabled settings can be disabled, and contests of all types can be disabled
            //
            if (settings.StatusType != ContestSettingStatus.Enabled)
                return false;

            // Settings of the Unknown type are never offered for disabling.
            return settings.ContestType != ContestType.Unknown;
        }

        /// <summary>
        /// The selected object is cast without a check, so it must be a ContestSettingsReport; the
        /// window then makes the actual disable call.
        /// </summary>
        protected override void Execute(BLBase selectedObject)
        {
            ContestSettingsReport contestSettings = (ContestSettingsReport) selectedObject;
            ContestSettingRepository repository = new ContestSettingRepository(contestSettings.Server);

            DisableContestSettingViewModel viewModel =
                new DisableContestSettingViewModel(contestSettings, repository);
            DisableContestSettingWindow window = new DisableContestSettingWindow(viewModel);
            window.Show();
        }
    }
}
