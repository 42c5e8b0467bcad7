/*
 * A list action that reopens a stored player notification, loaded by its GUID, in a new form in
 * Clone mode.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton
{
    class ResendNotificationAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Resend notification";
        }

        /// <summary>
        /// Same permission name that PlayerNotificationService.ResendEnabled checks.
        /// </summary>
        protected override string Permission
        {
            get { return "Resend notification"; }
        }

        /// <summary>
        /// Builds the service with the id constructor, so the form gets a service whose
        /// notification is loaded from the server when Load is called.
        /// </summary>
        protected override void Execute(BLBase selectedObject)
        {
            var service = new PlayerNotificationService((BLBaseGUID) selectedObject.Guid, selectedObject.Server);
            new PlayerNotificationForm(OperationType.Clone, service).Show();
        }
    }
}
