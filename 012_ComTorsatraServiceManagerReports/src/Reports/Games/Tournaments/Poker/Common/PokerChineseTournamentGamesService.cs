/*
 * A tournament games service limited to two game meta types, Poker and ChinesePoker. The server
 * goes straight to the base service, and the class changes nothing else.
 */
#region
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common;
#endregion

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Common
{
    class PokerChineseTournamentGamesService : BaseTournamentGamesService
    {
        #region Constructors

        public PokerChineseTournamentGamesService(IServer server) : base(server)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// A new array is built on every read, so a caller that changes the returned array does not
        /// affect later reads.
        /// </summary>
        protected override GameMetaType[] GameMetaTypes => new[] {GameMetaType.Poker, GameMetaType.ChinesePoker};

        #endregion
    }
}
