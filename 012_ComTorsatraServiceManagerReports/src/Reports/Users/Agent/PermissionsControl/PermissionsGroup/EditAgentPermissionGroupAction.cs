/*
 * Opens the group editor for the agent permissions group selected in the tree and sends an update
 * request when the user saves. Editing works on an editable copy built from the selected group and
 * the session's agent permission structure. The copy is widened so that every permission in the
 * structure has a value, then loaded into the form. Each save clones the working copy, fills the
 * clone from the form, locks the form and sends the clone. The form closes when the call completes
 * and is enabled again if the call fails.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.PermissionsControl.PermissionsGroup
{
    internal class EditAgentPermissionGroupAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Edit agent permissions group";
        }

        protected override string Permission
        {
            get { return "Edit agent permissions group"; }
        }

        protected override void Execute(BLBase selectedObject)
        {
            // The selection is cast directly, so this action only works when the selected object
            // is a BLAgentPermissionsGroup.
            BLAgentPermissionsGroup group = (BLAgentPermissionsGroup)selectedObject;
            var server = selectedObject.Server;
            var sessionData = SessionDataCache.Instance[server];
            ServerConstants.BLConstants constants = sessionData.Constants;
            BLPermissionStructureNode structure = sessionData.AgentPermissionStructure;

            var newGroup = new BLPermissionsGroupEditable(group, structure);
            // Permissions that the structure has but the group lacks are added at the disabled
            // level. Without this step those rows would have no stored value to save into.
            UserPermissionsHelper.ExtendGroupByStructure(newGroup, structure, constants.UserPermissionsDisabled);

            EditPermissionsGroupForm form = new EditPermissionsGroupForm(constants.UserPermissionsDisabled);
            form.Text = this.GetCaption();
            form.SaveButtonText = "Save";
            form.LoadPermissionsGroup(newGroup, structure);
            form.PermissionsGroupNameMask = LocalValidityMasks.PermissionGroupName;

            form.OnSave = delegate
            {
                // Each save works on a fresh clone, and the request carries that clone. newGroup
                // keeps the values it was loaded with, so a retry after a failure starts from the
                // same base.
                BLPermissionsGroupEditable updatedGroup = newGroup.Clone();
                updatedGroup.Name = newGroup.Name;
                form.SavePermissionsGroup(updatedGroup);
                form.EnableEdit = false;
                BaseMethodCall methodCall = new CasinoServiceMethodCall(
                    MethodIdCM.UPDATE_AGENT_PERMISSIONS_GROUP, new object[] { updatedGroup },
                    typeof(BLAgentPermissionsGroup), server);
                methodCall.CallCompleted += delegate
                {
                    form.CloseAsync();
                };
                methodCall.CallFailed += delegate
                {
                    form.EnableEdit = true;
                };
                methodCall.StartAsync();
            };
            form.Show();
        }
    }
}
