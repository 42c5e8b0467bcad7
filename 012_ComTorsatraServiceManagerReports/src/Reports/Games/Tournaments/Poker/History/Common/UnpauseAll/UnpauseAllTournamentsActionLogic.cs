/*
 * Builds the unpause flow for one server. A new service and a message-box based view are handed to
 * UnpauseAllTournamentsPresenter, which is shown immediately.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common.UnpauseAll
{
    internal class UnpauseAllTournamentsActionLogic
    {
        private readonly IServer server;

        public UnpauseAllTournamentsActionLogic(IServer server)
        {
            this.server = server;
        }

        public void Call()
        {
            new UnpauseAllTournamentsPresenter(new UnpauseAllTournamentsService(server), new UnpauseAllTournamentsView())
                .Show();
        }
    }
}
