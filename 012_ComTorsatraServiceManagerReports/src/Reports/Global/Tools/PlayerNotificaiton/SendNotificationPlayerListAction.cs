/*
 * Multi-selection action that gathers the player of every selected summary row into one list. It
 * then opens the notification form in create mode for all of those players on the given server.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton
{
	class SendNotificationPlayerListAction : MultiSelectionReportAction
	{
		protected override string Permission {
			get { return "Send notification (Server Explorer)"; }
		}

        public override string GetCaption()
        {
			return "Send notification";
        }

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
		{
			// Cast throws on the first row that is not a BLPlayerSummaryInfo; ToList builds the
			// player list once, before it is handed to the service.
			var players = selectedObjects.Cast<BLPlayerSummaryInfo>().Select(info => info.Player).ToList();
            var notificationService = new PlayerNotificationService(players, server);
            var playerNotificationForm = new PlayerNotificationForm(OperationType.Create, notificationService);
			playerNotificationForm.Show();
		}
	}
}
