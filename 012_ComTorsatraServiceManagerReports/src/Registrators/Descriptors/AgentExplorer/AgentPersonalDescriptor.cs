/*
 * Describes the agent personal info report as a card with no visible filter, keyed by IGUIDArray
 * rather than a filter class. It attaches one action, EditAgentPersonalInfoAction, which is also
 * its default action.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.PersonalInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PersonalInfo;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;
using System.Windows;
using Com.Torsatra.ServiceManager.Helpers;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.AgentExplorer
{
    public class AgentPersonalDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        #region Properties

        public override string Title => "Personal info";

        public override bool VisibleFilter => false;

        public override bool IsShowAsCard => true;

        public override MethodId LoadingMethodId => MethodIdCM.GET_AGENTS_PERSONAL;

        public override Type TargetObjectType => typeof(BLAgentPersonal);

        public override Type FilterReportType => typeof(IGUIDArray);

        public override PermissionsInfo PermissionsInfo
            => new(new[] { "Agent personal info (Agent Explorer)" });

        #endregion

        #region ITreeConfigReportItem Members

        /// <summary>
        /// Returned as IList but backed by a one-element array, so adding or removing entries
        /// throws NotSupportedException; a new array is created on each read.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
        {
            new EditAgentPersonalInfoAction()
        };

        #endregion

        /// <summary>
        /// Names the same type as the sole ActionTree entry above, so keep the two in step when
        /// changing either.
        /// </summary>
        public override Type DefaultActionType => typeof(EditAgentPersonalInfoAction);
    }
}
