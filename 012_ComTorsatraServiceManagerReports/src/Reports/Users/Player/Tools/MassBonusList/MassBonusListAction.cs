/*
 * Report action that opens the mass mail-and-bonus dialog. It takes the bonus list of the current
 * report node, ties the list's load filter to the query the list last ran, and starts
 * MassBonusListActionLogic with that filter and the current server.
 */
using System.Collections.Generic;

using Com.Torsatra.ServiceManager;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Tools.MassBonusList
{
	class MassBonusListAction : MultiSelectionReportAction
	{
		public override string GetCaption()
		{
			return "Send mail";
		}

		protected override string Permission
		{
			get
			{
				return "Send mail and give players a bonus";
			}
		}

		protected override void Execute(IReadOnlyList<BLBase> selectedObjects, IController controller)
		{
			BLBonusList list = (BLBonusList)((ReportsBase.Nodes.BLReportNode)controller.CurrentNode).List;
			BLBonusListFilter filter = (BLBonusListFilter)list.FilterLoad;
			// The query id stamped onto the filter makes the later server call target the rows the
			// report last loaded, not only the selected rows.
			filter.SetQuery(list.CurrentQueryId);
			new MassBonusListActionLogic(filter, controller.CurrentServer).Call();
		}
	}
}
