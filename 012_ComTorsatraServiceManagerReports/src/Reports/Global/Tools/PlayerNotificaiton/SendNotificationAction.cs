/*
 * Server Explorer menu action that opens the player notification form in create mode. The
 * notification service is built from the chosen server alone, while the explorer and list actions
 * also pass players.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton
{
	class SendNotificationAction : ServerTreeAction
	{
		protected override string Permission {
			get { return "Send notification (Server Explorer)"; }
		}

        public override string GetCaption()
        {
			return "Send notification";
        }

        protected override void Execute(IServer server)
		{
            var notificationService = new PlayerNotificationService(server);
            var playerNotificationForm = new PlayerNotificationForm(OperationType.Create, notificationService);
            playerNotificationForm.Show();
		}
	}
}
