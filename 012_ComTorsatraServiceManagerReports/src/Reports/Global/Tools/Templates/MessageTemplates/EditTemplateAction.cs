/*
 * Menu action that opens the selected template in the email template editor in edit mode. It is
 * permitted by either of two email template permissions, and it expects the selection to be a
 * BLTemplate.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates
{
    class EditTemplateAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Edit template";
        }

        public override PermissionsInfo GetPermissions()
        {
            return new PermissionsInfo(
                new[]
                {
                    "Edit email template",
                    "Edit email template (faces only)"
                });
        }

        protected override void Execute(BLBase selectedObject)
        {
            var template = (BLTemplate) selectedObject;
            // Passing false for isReadonly makes the editor open in Edit mode rather than View.
            // The template's own server is the one the editor will load from and save to.
            var mailTemplateActionLogic =
                new EmailTemplateActionLogic(template.Guid, false, template.Server);
            mailTemplateActionLogic.Call();
        }
    }
}
