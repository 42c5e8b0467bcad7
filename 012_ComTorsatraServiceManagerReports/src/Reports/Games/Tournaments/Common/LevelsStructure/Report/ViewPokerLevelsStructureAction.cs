/*
 * Tree action, gated by the view permission, that opens the selected structure read-only. It has
 * no CheckState, so structures that are not editable can still be viewed.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure.Report
{
    class ViewPokerLevelsStructureAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return Resources.VIEW_POKER_LEVEL_STRUCTURE;
        }
        protected override string Permission => "View poker level structure";

        /// <summary>
        /// The cast throws if the selection is not a PokerLevelsStructureReport.
        /// </summary>
        protected override void Execute(BLBase selectedObject)
        {
            var report = (PokerLevelsStructureReport) selectedObject;
            new PokerLevelsStructureActionLogic(report.Server).View(report.StructureType, (BLBaseGUID) report.Guid);
        }
    }
}
