/*
 * Describes the contest settings report, loaded by GET_CONTEST_SETTINGS into ContestSettingsReport
 * rows with a ContestSettingsReportFilter. It has an edit, enable or disable, and clone action
 * list whose first entry, EditContestSettingAction, is also the default action.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.DisableContestSetting;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.EnableContestSetting;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Promotions
{
    public class ContestSettingsDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Contests settings";
        public override MethodId LoadingMethodId => MethodIdCM.GET_CONTEST_SETTINGS;
        public override Type TargetObjectType => typeof(ContestSettingsReport);
        public override Type FilterReportType => typeof(ContestSettingsReportFilter);
        
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Contests settings");


        /// <summary>
        /// Two ActionSeparator entries split the list into three groups: editing, the enable and
        /// disable pair, and cloning. EditContestSettingAction is the same action type used by the
        /// contests list and the participant ranks descriptors.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
        {
            new EditContestSettingAction(),
            
            new ActionSeparator(),

            new EnableContestSettingAction(),
            new DisableContestSettingAction(),

            new ActionSeparator(),

            new CloneContestSettingAction(),
        };

        public override Type DefaultActionType => typeof(EditContestSettingAction);
    }
}
