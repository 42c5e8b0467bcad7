/*
 * A poker games filter whose game source is a PokerTournamentGamesService, which offers the Poker
 * meta type only. The same server from the selector parameters goes to both the service and the
 * base filter. Create returns a new instance built with the private constructor.
 */
#region
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
#endregion

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Common
{
    class PokerTournamentGamesMultiSelector : PokerGamesFilter
    {
        #region Constructors

        /// <summary>
        /// Reached only through Create; it gives the new instance neither a games service nor a
        /// server.
        /// </summary>
        private PokerTournamentGamesMultiSelector()
        {
        }

        /// <summary>
        /// One server object feeds both arguments, so the service and the filter always share it.
        /// </summary>
        public PokerTournamentGamesMultiSelector(SelectorParameters parameters) : base(
            new PokerTournamentGamesService(parameters.Server), parameters.Server)
        {
        }

        #endregion

        #region Methods

        protected override BaseGameFilter<string> Create() => new PokerTournamentGamesMultiSelector();

        #endregion
    }
}
