/*
 * Send-mail action for players: it takes the mailing list behind the current report node, binds
 * the list's loaded filter to the list's current query, and hands that filter and the first
 * selected object's server to PlayersMailingListActionLogic.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Nodes;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Tools.PlayerMailingList
{
	class SendMailToPlayersAction : MultiSelectionReportAction
	{
		public override string GetCaption()
		{
			return "Send mail";
		}

		protected override string Permission
		{
			get { return "Send mail to players"; }
		}

		protected override void Execute(IReadOnlyList<BLBase> selectedObjects, IController controller)
		{
			// Both direct casts throw InvalidCastException unless the current node is a
			// BLReportNode over a BLMailingList.
			var mailingList = (BLMailingList) ((BLReportNode) controller.CurrentNode).List;
			var filter = (BLMailingListFilter) mailingList.FilterLoad;
			// SetQuery runs before the logic is built, so the filter passed on carries the list's
			// current query id.
			filter.SetQuery(mailingList.CurrentQueryId);
			var server = controller.FirstSelectedObject.Server;
			new PlayersMailingListActionLogic(filter, server).Call();
		}

	}
}
