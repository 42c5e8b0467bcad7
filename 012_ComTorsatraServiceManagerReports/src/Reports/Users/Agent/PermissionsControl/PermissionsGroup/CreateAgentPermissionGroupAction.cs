/*
 * Opens the group editor for a new agent permissions group and sends the group to the server when
 * the user saves. The session cache for the server supplies the agent permission structure and the
 * constant that marks a permission as disabled. A default group is built from these and loaded
 * into the form. The save handler copies the form's edits back into that same group, locks the
 * form and starts the create call asynchronously. The form closes when the call completes, and
 * editing is enabled again if the call fails.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.PermissionsControl.PermissionsGroup
{
    internal class CreateAgentPermissionGroupAction : ServerTreeAction
    {
        public override string GetCaption()
        {
            return "Add agent permissions group";
        }

        protected override string Permission
        {
            get { return "Add agent permissions group"; }
        }

        protected override void Execute(IServer server)
        {
            var sessionData = SessionDataCache.Instance[server];
            BLPermissionStructureNode structure = sessionData.AgentPermissionStructure;
            ServerConstants.BLConstants constants = sessionData.Constants;

            // Every structure node that has selectable levels gets an entry set to the disabled
            // level, so a new group starts with nothing granted.
            var newGroup = UserPermissionsHelper.CreateNewPermissionsGroup(
                structure, constants.UserPermissionsDisabled);

            EditPermissionsGroupForm form = new EditPermissionsGroupForm(constants.UserPermissionsDisabled);
            form.Text = Resources.NEW_AGENT_PERMISSIONS_GROUP;
            form.SaveButtonText = "Create";

            form.LoadPermissionsGroup(newGroup, structure);
            form.PermissionsGroupNameMask = LocalValidityMasks.PermissionGroupName;
            form.OnSave = delegate
            {
                form.SavePermissionsGroup(newGroup);
                // Editing is locked before the request starts so the group cannot be changed or
                // saved a second time while the call is in flight. CallFailed unlocks it.
                form.EnableEdit = false;

                // The request carries newGroup itself. After a failed call, a second save writes
                // the form's values into the same object again and resends it.
                BaseMethodCall methodCall = new CasinoServiceMethodCall(
                    MethodIdCM.CREATE_AGENT_PERMISSIONS_GROUP, new object[] { newGroup },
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
