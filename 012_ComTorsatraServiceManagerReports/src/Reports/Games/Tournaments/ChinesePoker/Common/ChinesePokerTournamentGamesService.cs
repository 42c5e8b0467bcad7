/*
 * Tournament games service whose only override narrows the game meta types to Chinese poker;
 * everything else is inherited from the base class.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.ChinesePoker.Common
{
    internal class ChinesePokerTournamentGamesService : BaseTournamentGamesService
    {
        public ChinesePokerTournamentGamesService(IServer server) : base(server)
        {
        }

        /// <summary>
        /// A new one-element array is built on each read.
        /// </summary>
        protected override GameMetaType[] GameMetaTypes => new []{GameMetaType.ChinesePoker};
    }
}
