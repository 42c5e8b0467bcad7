/*
 * Opens the selected notification in a form, editable or read-only depending on its status and the
 * user's rights.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton
{
	internal class OpenNotificationAction : SingleSelectionAction
    {
		public override string GetCaption()
		{
			return "Open notification";
		}

        public override PermissionsInfo GetPermissions()
        {
            return new PermissionsInfo("Edit notification", "View notification");
        }

		protected override void Execute(BLBase selectedObject)
		{
		    var server = selectedObject.Server;
			var service 
				= new PlayerNotificationService((BLBaseGUID) selectedObject.Guid, server);
            // The cast requires the selected object to be a notification list item.
            var isScheduled = ((BLPlayerNotificationListItem) selectedObject).Status == MessageStatus.Scheduled;
		    var canEdit = PermissionsUtils.Check("Edit notification", server);
            var canView = PermissionsUtils.Check("View notification", server);
            // Only a scheduled notification opens for editing, and only with edit rights. Example:
            // a notification that is not scheduled opens read-only even for a user who can edit.
            if (isScheduled && canEdit)
		    {
                new PlayerNotificationForm(OperationType.Edit, service).Show();
            }
		    else if (canEdit || canView)
		    {
		        new PlayerNotificationForm(OperationType.View, service).Show();
		    }
		}
	}
}
