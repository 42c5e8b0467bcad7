/*
 * Opens the sending history of the selected object under the view-notification permission. A
 * history service is created from the object's Guid and server and handed to a history form, which
 * is then shown.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton
{
    class ViewSendingHistoryAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "View sending history";
        }

        protected override string Permission
        {
            get { return "View notification"; }
        }

        protected override void Execute(BLBase selectedObject)
        {
            var notificationService = new NotificationHistoryService(selectedObject.Guid, selectedObject.Server);
            var notificationHistoryForm = new NotificationHistoryForm(notificationService);
            notificationHistoryForm.Show();
        }
    }
}
