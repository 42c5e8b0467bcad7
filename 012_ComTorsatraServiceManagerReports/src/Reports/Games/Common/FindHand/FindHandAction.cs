/*
 * Adds a server tree action, bound to Ctrl+H, that opens a hand search window for the chosen
 * server. Each run builds a fresh repository, a poker hand history service and a rummy action
 * logic for that server. It hands them to a view model created in search-anywhere mode, with no
 * player or tournament filter.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.HandsHistory;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.FindHand
{
    public class FindHandAction : ServerTreeAction
    {
        public override string KeyGesture => "ctrl+h";

        protected override string Permission => "Find hand (Server Explorer)";

        public override string GetCaption()
        {
            return "Find hand";
        }

        protected override void Execute(IServer server)
        {
            var repository = new FindHandRepository(server);
            var handHistoryService = new DetailedHandHistoryService(server);
            var rummyActionLogic = new DetailedHandHistoryForRummyActionLogic(server);
            var window = new FindHandWindow(FindHandViewModel.FindAnywere(repository, handHistoryService, rummyActionLogic));
            window.Show();
        }
    }
}
