using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Constants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Common
{
    /// <summary>
    /// Provides casino games available on the server where a report has been executed.
    /// Restricted to machine lobby games.
    /// </summary>
    class MachineLobbyCasinoGamesService : CasinoGamesService
    {
        public MachineLobbyCasinoGamesService(IServer server) : base(server)
        { }
        
        /// <summary>
        /// Provides machine lobby games available on the server where a report has been executed.
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<BLBaseGame> GetGames()
        {
            // A game is kept only when its option list contains the MachineLobby option, so a game
            // with no options is always dropped.
            BLGamesConfigOptions gamesConfigOptions = Constants.GamesConfigOptions;
            return base.GetGames().Where(game => game.Options.Contains(gamesConfigOptions.MachineLobby));
        }
    }

    /// <summary>
    /// Multi-selector dedicated to select machine lobbies available on the server.
    /// </summary>
    class MachineLobbyGamesMultiSelector : GamesFilter
    {
        #region constructors

        /// <summary>
        /// Used only by Create. The base gets no games service or server from this constructor.
        /// </summary>
        private MachineLobbyGamesMultiSelector()
        { }

        /// <summary>
        /// Games come from MachineLobbyCasinoGamesService, so only machine lobby games are offered.
        /// </summary>
        public MachineLobbyGamesMultiSelector(SelectorParameters parameters) : base(new MachineLobbyCasinoGamesService(parameters.Server), parameters.Server)
        { }
        #endregion

        /// <summary>
        /// Returns a bare instance with no selector parameters behind it, unlike one built through
        /// the public constructor.
        /// </summary>
        protected override BaseGameFilter<string> Create()
        {
            return new MachineLobbyGamesMultiSelector();
        }
    }
}
