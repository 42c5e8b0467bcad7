/*
 * Gives the base service LateRegistration, Running and Seating, the three statuses the form's note
 * names as pausable. Save wraps the comment into a call description and runs it against the
 * server.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common.PauseAll
{
    internal class PauseAllTournamentsService : BasePauseAllTournamentsService
    {
        public PauseAllTournamentsService(IServer server) 
            : base(new[] {TournamentStatus.LateRegistration, TournamentStatus.Running, TournamentStatus.Seating}, server)
        {
        }

        public void Save(string comment)
        {
            // The repository returns a MethodCallInfo carrying the comment, and MethodsSerialCall
            // then executes it against this service's server.
            MethodCallInfo msg = pokerTournamentRepository.PauseAllTournaments(comment);
            new MethodsSerialCall(server, null, msg).Call();
        }
    }
}
