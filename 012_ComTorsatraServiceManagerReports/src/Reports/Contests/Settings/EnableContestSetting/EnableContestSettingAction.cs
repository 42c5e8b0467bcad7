/*
 * Context action that re-enables a disabled contest setting. CheckState filters the selected
 * ContestSettingsReport. Execute gathers the server's time zone ids, a repository and the edit
 * permission, then opens the enable window, which performs the actual call.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.EnableContestSetting.View;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.EnableContestSetting
{
    internal class EnableContestSettingAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Enable contest setting";
        }

        protected override string Permission => "Enable contest setting";

        protected override bool CheckState(BLBase selectedObject)
        {
            ContestSettingsReport contestSettings = (ContestSettingsReport) selectedObject;

            // A disabled setting can be enabled unless it is one-time and has already had
            // contests, or is of the Unknown type.
            return contestSettings.StatusType == ContestSettingStatus.Disabled
                   && (contestSettings.Schedule.Type != ContestSchedulePeriod.OnlyOnce || !contestSettings.HasContests)
                   && contestSettings.ContestType != ContestType.Unknown;
        }

        protected override void Execute(BLBase selectedObject, IController controller)
        {
            ContestSettingsReport contestSettings = (ContestSettingsReport) selectedObject;
            // Time zone ids are read from the session cache entry for the setting's own server.
            IReadOnlyCollection<string> timeZoneIds = SessionDataCache.Instance[contestSettings.Server].TimeZoneIds;
            ContestSettingRepository repository = new ContestSettingRepository(contestSettings.Server);

            // Whether the dialog may offer switching to editing depends on the separate edit
            // permission for the same server.
            bool editContestEnabled = PermissionsUtils.Check("Edit contest setting", contestSettings.Server);

            EnableContestSettingViewModel viewModel =
                new EnableContestSettingViewModel(contestSettings, editContestEnabled, timeZoneIds,
                    repository, controller.LinksManager);
            EnableContestSettingWindow window = new EnableContestSettingWindow(viewModel);
            window.Show();
        }

    }
}
