/*
 * Supplies the settings for the agent registration settings report.
 * GET_AGENT_REGISTRATION_SETTINGS loads it, rows are BLAgentRegistrationSettings, and there is one
 * edit action. The filter is hidden and the filter type is empty. PermissionsInfo and the one-item
 * action array are new objects on every read.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Settings.Registration;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.AgentControl
{
    public class AgentRegistrationSettingsDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Agent registration settings";

        /// <summary>
        /// Set to false, matching the BLEmptyFilter filter type.
        /// </summary>
        public override bool VisibleFilter => false;

        public override MethodId LoadingMethodId => MethodIdCM.GET_AGENT_REGISTRATION_SETTINGS;

        public override Type TargetObjectType => typeof(BLAgentRegistrationSettings);

        public override Type FilterReportType => typeof(BLEmptyFilter);

        /// <summary>
        /// The permission value is the Title, so both change together.
        /// </summary>
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo(Title);

        public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
                                                                   {
                                                                       new EditAgentRegistrationSettingsAction()
                                                                   };

        /// <summary>
        /// The one action in ActionTree is also the default, so both entries name the same type.
        /// </summary>
        public override Type DefaultActionType => typeof(EditAgentRegistrationSettingsAction);
    }
}
