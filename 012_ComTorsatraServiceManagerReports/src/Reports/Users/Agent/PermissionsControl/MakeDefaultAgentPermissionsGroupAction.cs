/*
 * Makes a non-default agent permissions group the default with a single server call, without
 * asking for confirmation.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.PermissionsControl
{
    class MakeDefaultAgentPermissionsGroupAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Make default";
        }

        protected override string Permission => "Make agent permissions group default";

        protected override bool CheckState(BLBase selectedObject)
        {
            // Groups that are already the default are excluded, so the action is unavailable for
            // them.
            return !((BLAgentPermissionsGroup)selectedObject).DefaultGroup;
        }

        protected override void Execute(BLBase selectedObject)
        {
            var group = (BLAgentPermissionsGroup)selectedObject;

            // The request goes to the group's own server, with the group GUID as its only
            // argument.
            SimplifiedServiceCall.AsyncCall(MethodIdCM.MAKE_DEFAULT_AGENT_PERMISSIONS_GROUP, group.Server, new object[] {group.Guid}, typeof(BLAgentPermissionsGroup));
        }
    }
}
