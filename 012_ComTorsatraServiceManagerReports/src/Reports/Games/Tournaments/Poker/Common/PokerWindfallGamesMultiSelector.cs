/*
 * A poker games filter whose game source is a PokerWindfallGamesService built from the selector
 * parameters' server. The same server also goes to the base filter. Create returns a new instance
 * built with the private parameterless constructor.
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
    class PokerWindfallGamesMultiSelector : PokerGamesFilter
    {
        #region Constructors

        /// <summary>
        /// Used only by Create; this path passes no service or server to the base.
        /// </summary>
        private PokerWindfallGamesMultiSelector()
        {
        }

        /// <summary>
        /// Both arguments use parameters.Server, so the service and the filter always share one
        /// server.
        /// </summary>
        public PokerWindfallGamesMultiSelector(SelectorParameters parameters) : base(
            new PokerWindfallGamesService(parameters.Server),
            parameters.Server)
        {
        }

        #endregion

        #region Methods

        protected override BaseGameFilter<string> Create() => new PokerWindfallGamesMultiSelector();

        #endregion
    }
}
