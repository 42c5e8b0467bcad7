/*
 * Shows the same opponent-tournament row as its base, differing only in naming TournamentNameLink
 * as its DefaultExplorer. All three constructors pass straight through to
 * OpponentTournamentReport, and its ClassVersion is 1.0, against the base's 1.1.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsTournaments
{
    [ClassVersion("1.0")]
    class PlayerOpponentTournamentReport : OpponentTournamentReport
    {
        public override string DefaultExplorer
        {
            get { return "TournamentNameLink"; }
        }

        #region Constructors
        public PlayerOpponentTournamentReport()
        {
        }

        public PlayerOpponentTournamentReport(IServer server) : base(server)
        {
        }

        public PlayerOpponentTournamentReport(TOpponentTournament transport, IServer server) : base(transport, server)
        {
        }
        #endregion
    }
}
