/*
 * Adds a "Create poker tournament" action to the server tree, gated by the permission of the same
 * name. Running it for the chosen server calls Create on the regular poker tournament setting
 * logic built for that server.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.
    Poker.Settings.Tournaments
{
    class CreateTournamentAction : ServerTreeAction
    {
        public override string GetCaption()
        {
            return "Create poker tournament";
        }

        protected override string Permission
        {
            get { return "Create poker tournament"; }
        }

        protected override void Execute(IServer server)
        {
            new PokerRegularTournamentSettingActionLogic(server).Create();
        }
    }
}
