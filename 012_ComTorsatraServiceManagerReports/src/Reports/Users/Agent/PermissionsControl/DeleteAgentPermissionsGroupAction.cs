/*
 * Deletes an agent permissions group after the user confirms. The action is offered only for
 * groups that are not the default.
 */
using System.Windows.Forms;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.PermissionsControl
{
    class DeleteAgentPermissionsGroupAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Delete permissions group";
        }

        protected override string Permission => "Delete agent permissions group";

        protected override bool CheckState(BLBase selectedObject)
        {
            // Default groups return false here, so they cannot be deleted through this action.
            return !((BLAgentPermissionsGroup)selectedObject).DefaultGroup;
        }

        protected override void Execute(BLBase selectedObject)
        {
            var group = (BLAgentPermissionsGroup)selectedObject;

            // Any answer other than Yes cancels without a server call.
            if (MessageHelper.ShowQuestionMessage(string.Format(Resources.DELETE_PERMISSIONS_GROUP_QUESTION, group.Name)) != DialogResult.Yes)
                return;

            // The request goes to the group's own server, with the group GUID as its only
            // argument.
            SimplifiedServiceCall.AsyncCall(MethodIdCM.DELETE_AGENT_PERMISSIONS_GROUP, group.Server, new object[] {group.Guid}, typeof(BLAgentPermissionsGroup));
        }
    }
}
