/*
 * Describes the agent's promotional codes report: its title, load method, row and filter types,
 * and its permission entry. It also supplies an action menu for opening, activating and
 * deactivating a code, with opening as the default.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.PromotionalCodes;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.AgentExplorer.PromotionalCodes
{
    public class PromoCodeForUserDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title { get { return "Promotional codes"; } }

        public override MethodId LoadingMethodId => MethodIdCM.GET_PROMOTIONAL_CODES;

        public override Type TargetObjectType => typeof(BLPromoCodeListItemForAgent);

        public override Type FilterReportType => typeof(BLPromoCodeForUserFilter);

        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Agent promotional codes (Agent Explorer)");

        /// <summary>
        /// Fixed order: open, a separator, activate, deactivate. A new array is built on each read,
        /// so callers cannot change the stored menu through it.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
        {
            new OpenAgentPromotionalCodeAction(),
            new ActionSeparator(),
            new ActivateAgentPromotionalCodeAction(),
            new DeactivateAgentPromotionalCodeAction()
        };

        /// <summary>
        /// The default is the same type as the first ActionTree entry above,
        /// OpenAgentPromotionalCodeAction.
        /// </summary>
        public override Type DefaultActionType => typeof(OpenAgentPromotionalCodeAction);
    }
}
