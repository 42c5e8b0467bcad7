/*
 * Supplies the settings for the agent access rules report: the server method that loads it, the
 * list, row and filter types, the permission key and the actions listed for it. Every property is
 * expression-bodied, so PermissionsInfo and ActionTree build new objects on every read instead of
 * caching one.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Settings.Access;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.AgentControl
{
    public class AgentAccessRulesDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Agent access rules";

        /// <summary>
        /// ListType is overridden here but not in the other agent descriptors; BLAccessRulesList is
        /// the list type and BLAccessRules the row type.
        /// </summary>
        public override Type ListType => typeof(BLAccessRulesList);

        public override MethodId LoadingMethodId => MethodIdCM.LIST_USER_ACCESS_RULES;

        public override Type TargetObjectType => typeof(BLAccessRules);

        public override Type FilterReportType => typeof(BLAgentAccessRulesFilter);

        public override PermissionsInfo PermissionsInfo => new PermissionsInfo(Title);

        /// <summary>
        /// The separator splits edit from activate. A fixed-size array is returned, so Add or
        /// Remove through the IList interface throws NotSupportedException.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
        {
            new EditAgentAccessRuleAction(),
            new ActionSeparator(),
            new ActivateAgentAccessRuleAction()
        };

        public override Type DefaultActionType => typeof(EditAgentAccessRuleAction);
    }
}
