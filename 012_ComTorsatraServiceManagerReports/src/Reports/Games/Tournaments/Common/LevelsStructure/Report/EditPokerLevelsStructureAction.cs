/*
 * Tree action on one selected structure row that opens it for editing. It is gated by the edit
 * permission and by CheckState, which enables it only when the selected report is marked editable.
 * Both methods cast the selection to PokerLevelsStructureReport.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure.Report
{
    class EditPokerLevelsStructureAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return Resources.EDIT_POKER_LEVEL_STRUCTURE;
        }
        protected override string Permission => "Edit poker level structure";

        protected override bool CheckState(BLBase selectedObject)
        {
            return ((PokerLevelsStructureReport) selectedObject).Editable;
        }

        protected override void Execute(BLBase selectedObject)
        {
            var report = (PokerLevelsStructureReport) selectedObject;
            new PokerLevelsStructureActionLogic(report.Server).Edit(report.StructureType, (BLBaseGUID) report.Guid);
        }
    }
}
