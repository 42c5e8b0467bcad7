/*
 * Opens the selected promotional code in edit mode when the user holds the edit permission,
 * otherwise in view mode, through the shared promo-code action logic. Both permission names are
 * reported together through GetPermissions.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes {
    class OpenPromotionalCodeAction : SingleSelectionAction {
        readonly string viewPermission;
        readonly string editPermission;

        public OpenPromotionalCodeAction()
            : this("View promotional code (Server Explorer)",
                "Edit promotional code (Server Explorer)") {
        }

        /// <summary>
        /// Lets derived actions supply their own view and edit permission names while keeping the
        /// same open behaviour.
        /// </summary>
        protected OpenPromotionalCodeAction(string viewPermission, string editPermission) {
            this.viewPermission = viewPermission;
            this.editPermission = editPermission;
        }

        public override string GetCaption() {
            return "Open promotional code";
        }

        public override PermissionsInfo GetPermissions()
        {
            return new PermissionsInfo(viewPermission, editPermission);
        }

        protected override async void Execute(BLBase selectedObject) {
            var item = (BLPromoCodeListItem)selectedObject;
            var server = selectedObject.Server;

            // The edit permission is checked against the selected object's server at run time, so
            // the same action opens read-only for users without it.
            OperationType operation = PermissionsUtils.Check(editPermission, server)
                ? OperationType.Edit
                : OperationType.View;

            // The item's Guid must be a BLBaseGUID; the cast throws otherwise.
            await new PromotionalCodeActionLogic((BLBaseGUID)item.Guid,
                operation,
                server,
                item.GetType()).Call(null, null);
        }
    }
}
