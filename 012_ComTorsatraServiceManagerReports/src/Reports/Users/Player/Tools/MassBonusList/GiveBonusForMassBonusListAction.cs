/*
 * Report action that opens the mass bonus dialog for the whole bonus list shown in the current
 * report node. It does this by binding that list's load filter to its current query and passing
 * it, with the current server, to MassBonusListActionLogic.
 */
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Tools.MassBonusList
{
	class GiveBonusForMassBonusListAction : MultiSelectionReportAction
	{
		public override string GetCaption()
		{
			return "Give a bonus";
		}

		protected override string Permission
		{
			get
			{
				return "Give player a bonus (Server Explorer)";
			}
		}

		protected override void Execute(IReadOnlyList<BLBase> selectedObjects, IController controller)
		{
			// The casts require the current node to be a BLReportNode whose List is a BLBonusList;
			// any other node throws InvalidCastException.
			BLBonusList list = (BLBonusList)((ReportsBase.Nodes.BLReportNode)controller.CurrentNode).List;
			BLBonusListFilter filter = (BLBonusListFilter)list.FilterLoad;
			filter.SetQuery(list.CurrentQueryId);
			new MassBonusListActionLogic(filter, controller.CurrentServer).Call();
		}
	}
}
