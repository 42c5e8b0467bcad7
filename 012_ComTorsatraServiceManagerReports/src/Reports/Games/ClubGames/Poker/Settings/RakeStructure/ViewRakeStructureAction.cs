/*
 * Adds a "View rake structure" action for a single selected row, guarded by the view permission,
 * that opens the structure read-only.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.RakeStructure
{
	internal class ViewRakeStructureAction : SingleSelectionAction
	{
		protected override string Permission => "View poker rake structure";

		public override string GetCaption()
		{
			return "View rake structure";
		}

		protected override void Execute(BLBase selectedObject)
		{
			// The cast assumes the selected row is a rake structure list item.
			var bl = (BLRakeStructureListItem)selectedObject;
			var logic = new RakeStructureActionLogic(bl.Server);
			logic.View(bl.Guid);
		}
	}
}
