/*
 * Offers a single-selection action that cancels a player notification after the user confirms it
 * in a dialog. The action is available only while the selected notification is a draft or
 * scheduled, and the cancel request goes to a repository bound to the selected object's server.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton
{
    using System.Windows.Forms;
    using BizLogic;
    using Helpers;
    using ReportsBase;

    internal class CancelNotificationAction : SingleSelectionAction
    {
        private const string PermissionName = "Cancel notification";

        protected override string Permission => PermissionName;

        public override string GetCaption()
        {
            return PermissionName;
        }

        /// <summary>
        /// The cast assumes the selection is a notification list item; any other type throws.
        /// </summary>
        protected override bool CheckState(BLBase selectedObject)
        {
            var message = (BLPlayerNotificationListItem)selectedObject;
            var status = message.Status;

            return
                status == MessageStatus.Draft ||
                status == MessageStatus.Scheduled;
        }

        protected override void Execute(BLBase selectedObject)
        {
            var result = MessageDialog.Show(
                "Do you want to cancel notification?",
                Properties.Resources.CANCEL_NOTIFICATION,
                MessageBoxIcon.Question,
                true,
                new[] { Properties.Resources.CANCEL_NOTIFICATION, Properties.Resources.CLOSE },
                Properties.Resources.CANCEL_NOTIFICATION,
                true);

            // Any answer other than the cancel button's caption, including the Close button,
            // leaves the notification untouched.
            if (result != Properties.Resources.CANCEL_NOTIFICATION)
            {
                return;
            }

            var repository = new PlayerNotificationRepository(selectedObject.Server);

            repository.Cancel(selectedObject.Guid);
        }
    }
}
