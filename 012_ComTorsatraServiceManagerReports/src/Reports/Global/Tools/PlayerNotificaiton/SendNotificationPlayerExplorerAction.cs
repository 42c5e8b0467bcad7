/*
 * Player Explorer action for one selected row. It takes the player from the selected summary
 * record and opens the notification form in create mode, with a service bound to that player and
 * to the row's server.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton
{
	class SendNotificationPlayerExplorerAction : SingleSelectionAction
	{
		protected override string Permission {
			get { return "Send notification (Player Explorer)"; }
		}
		
		public override string GetCaption()
        {
			return "Send notification";
        }

        protected override void Execute(BLBase selectedObject)
		{
			// The cast throws InvalidCastException when the selected object is not a
			// BLPlayerSummaryInfo.
			var player = ((BLPlayerSummaryInfo)selectedObject).Player;
            var notificationService = new PlayerNotificationService(player, selectedObject.Server);
            var playerNotificationForm = new PlayerNotificationForm(OperationType.Create, notificationService);
			playerNotificationForm.Show();
		}
	}
}
