/*
 * Creates the editor view model for a game by appearance type or by remote game type, or an empty
 * external game editor for creating a game. Each method builds a new SessionContext over the
 * shared server, and a new repository where one is needed, so editors never share a context
 * instance. Types with no matching case throw ArgumentOutOfRangeException.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.View;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.CasinoGamesAppearance.View
{
    internal class GameSettingsViewModelFactory
    {
        private readonly IServer server;

        public GameSettingsViewModelFactory(IServer server)
        {
            this.server = server;
        }

        /// <summary>
        /// walletId is passed on only to the Casino editor; the Remote and External editors ignore
        /// it.
        /// </summary>
        public GameSettingsViewModel Create(CasinoGameClientAppearanceType type, BLBaseGUID gameId, BLBaseGUID walletId = null)
        {
            var sessionContext = new SessionContext(server);

            return type switch
            {
                CasinoGameClientAppearanceType.Casino => new CasinoGameSettingsViewModel(
                    gameId,
                    new CasinoGamesSettingsRepository(server),
                    sessionContext,
                    walletId
                ),
                CasinoGameClientAppearanceType.Remote => new RemoteGameSettingsViewModel(
                    gameId, 
                    new RemoteGamesRepository(server),
                    sessionContext
                ),
                CasinoGameClientAppearanceType.External => new ExternalGameSettingsViewModel(
                    gameId, 
                    null,
                    OperationType.Edit,
                    sessionContext,
                    new RemoteGamesRepository(server)
                ),
                _ => throw new ArgumentOutOfRangeException(nameof(type), type, null)
            };
        }

        /// <summary>
        /// Builds the editor in Create mode: there is no game id yet, only the optional remote
        /// system id.
        /// </summary>
        public ExternalGameSettingsViewModel CreateExternalViewModel(BLBaseGUID remoteSystemId = null)
        {
            var repository = new RemoteGamesRepository(server);
            var sessionContext = new SessionContext(server);

            return new ExternalGameSettingsViewModel(null, remoteSystemId, OperationType.Create, sessionContext, repository);
        }

        public GameSettingsViewModel CreateByRemoteType(BLBaseGUID id, RemoteGameType remoteGameType)
        {
            var repository = new RemoteGamesRepository(server);
            var sessionContext = new SessionContext(server);

            // Bingo, Casino and Club games share the remote editor; any other remote type throws.
            return remoteGameType switch
            {
                RemoteGameType.Bingo or RemoteGameType.Casino or RemoteGameType.Club => new RemoteGameSettingsViewModel(id, repository, sessionContext),
                RemoteGameType.External => new ExternalGameSettingsViewModel(id, null, OperationType.Edit, sessionContext, repository),
                _ => throw new ArgumentOutOfRangeException()
            };
        }
    }
}
