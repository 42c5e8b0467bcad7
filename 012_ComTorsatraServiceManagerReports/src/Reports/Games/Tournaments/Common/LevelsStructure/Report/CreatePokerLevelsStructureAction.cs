/*
 * Tree action, gated by the create permission, that opens the level structure window in create
 * mode for every tournament type the server offers.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure.Report
{
    class CreatePokerLevelsStructureAction : ServerTreeAction
    {
        public override string GetCaption()
        {
            return Resources.CREATE_POKER_LEVEL_STRUCTURE;
        }
        protected override string Permission => "Create poker level structure";

        protected override void Execute(IServer server)
        {
            new PokerLevelsStructureActionLogic(server).Create();
        }
    }
}
