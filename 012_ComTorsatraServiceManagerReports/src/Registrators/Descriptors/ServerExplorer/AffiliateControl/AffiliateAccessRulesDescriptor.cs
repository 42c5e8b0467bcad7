/*
 * Describes the affiliate access rules report. LIST_USER_ACCESS_RULES loads BLAccessRules items,
 * BLAccessRulesList is named as the list type, and the rules can be edited or activated.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Settings.Access;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.CommManagers;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.AffiliateControl
{
    public class AffiliateAccessRulesDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Affiliate access rules";

        /// <summary>
        /// Overrides ListType as well as TargetObjectType. BLAccessRulesList is the collection
        /// type, and BLAccessRules stays the per-item type.
        /// </summary>
        public override Type ListType => typeof(BLAccessRulesList);

        /// <summary>
        /// The method id speaks of user access rules in general, while the filter type is the
        /// affiliate-specific BLAffiliateAccessRulesFilter.
        /// </summary>
        public override MethodId LoadingMethodId => MethodIdCM.LIST_USER_ACCESS_RULES;

        public override Type TargetObjectType => typeof(BLAccessRules);

        public override Type FilterReportType => typeof(BLAffiliateAccessRulesFilter);

        public override ReportsBase.Permissions.PermissionsInfo PermissionsInfo => new ReportsBase.Permissions.PermissionsInfo("Affiliate access rules");

        /// <summary>
        /// A separator sets ActivateAffiliateAccessRuleAction apart from editing.
        /// EditAffiliateAccessRuleAction, the first entry, is also the default below.
        /// </summary>
        public override System.Collections.Generic.IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
        {
            new EditAffiliateAccessRuleAction(),
            new ActionSeparator(),
            new ActivateAffiliateAccessRuleAction()
        };

        public override Type DefaultActionType => typeof(EditAffiliateAccessRuleAction);
    }
}
