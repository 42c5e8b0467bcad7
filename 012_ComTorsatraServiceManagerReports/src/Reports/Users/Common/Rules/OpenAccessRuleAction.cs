/*
 * Opens the selected access rule for editing when the edit permission is held on the rule's
 * server, or read-only when only the view permission is held. With neither permission, nothing
 * opens. GetPermissions lists both permission names, and subclasses supply them.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules
{
    internal abstract class OpenAccessRuleAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Open access rule";
        }

        public override PermissionsInfo GetPermissions()
        {
            return new PermissionsInfo(new[] { EditPermission, ViewPermission });
        }

        protected override void Execute(BLBase selectedObject)
        {
            var rules = (BLAccessRules)selectedObject;
            var server = rules.Server;
            Execute(rules.Guid, server);
        }

        /// <summary>
        /// Permissions are checked for the given server on each call and in this order, so edit
        /// wins when both are held.
        /// </summary>
        protected void Execute(BLBaseGUID ruleId, IServer server)
        {
            if (PermissionsUtils.Check(EditPermission, server))
            {
                new AccessRuleActionLogic(server, ruleId, OperationType.Edit).Call();
            }
            else if (PermissionsUtils.Check(ViewPermission, server))
            {
                new AccessRuleActionLogic(server, ruleId, OperationType.View).Call();                
            }
        }

        protected abstract string EditPermission { get; }

        protected abstract string ViewPermission { get; }
    }
}
