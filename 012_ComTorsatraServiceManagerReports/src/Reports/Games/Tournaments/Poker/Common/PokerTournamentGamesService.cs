/*
 * A tournament games service limited to the Poker meta type alone. The server passes straight to
 * the base service.
 */
#region
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common;
#endregion

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Common
{
    class PokerTournamentGamesService : BaseTournamentGamesService
    {
        #region Constructors

        public PokerTournamentGamesService(IServer server) : base(server)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Unlike PokerChineseTournamentGamesService, this list leaves out ChinesePoker, so the two
        /// services differ only in this array.
        /// </summary>
        protected override GameMetaType[] GameMetaTypes => new[] {GameMetaType.Poker};

        #endregion
    }
}
