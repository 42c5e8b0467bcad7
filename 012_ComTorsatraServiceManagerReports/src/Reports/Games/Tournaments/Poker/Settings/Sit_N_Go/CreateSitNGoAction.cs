/*
 * Server-tree action that starts creating a new poker sit'n'go setting on the chosen server, under
 * its own permission name.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Sit_N_Go
{
    internal class CreateSitNGoAction : ServerTreeAction
    {
        public override string GetCaption()
        {
            return "Create poker sit'n'go";
        }

        protected override string Permission => "Create poker sit'n'Go";

        protected override void Execute(IServer server)
        {
            var createSitNGoActionLogic = new PokerSitNGoSettingActionLogic(server);
            createSitNGoActionLogic.Create();
        }
    }
}
