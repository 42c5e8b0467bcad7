/*
 * Unpause counterpart of the pause service. The base gets only the Paused status, and Save takes
 * the continue-all call from the repository and runs it through MethodsSerialCall against the
 * server.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common.UnpauseAll
{
    internal class UnpauseAllTournamentsService : BasePauseAllTournamentsService 
    {
        public UnpauseAllTournamentsService(IServer server) 
            : base(new[] { TournamentStatus.Paused }, server)
        {
        }

        public void Save()
        {
            MethodCallInfo msg = pokerTournamentRepository.ContinueAllTournaments();
            new MethodsSerialCall(server, null, msg).Call();
        }
    }
}
