/*
 * Extension methods that convert one game's bonus settings between the transport and the client
 * model. The server's protected flag is the inverse of UsedToRelease in both directions.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusAbuse.Transport {
    internal static class BonusAbuseTransportConverter {
        public static BonusAbuseGameSettings Create(this TBonusAbuseGameSettings transport, IServer server) {
            var sessionData = SessionDataCache.Instance[server];
            var gamesConfig = sessionData.GamesConfig;
            var isRemote = transport.remote;
            var guid = transport.guid.GetBaseGUID();
            // Remote games are found by GUID in the remote dictionary and local games by name. The
            // game found supplies the caption, the wallet currency and the meta type.
            var game = isRemote
                ? gamesConfig.RemoteGamesDictionary[guid]
                : gamesConfig.GamesDictionary[transport.gameName];
            return new BonusAbuseGameSettings(guid, transport.gameName, game.Caption,
                sessionData.GetWalletCurrencyCode(game.Wallet), game.GameMetaType, isRemote, transport.remoteSystemName,
                !transport.@protected);
        }

        public static TBonusAbuseGameSettings CreateTransport(this BonusAbuseGameSettings gameSettings) {
            // Caption, currency code and meta type are not sent. They are rebuilt from session
            // data on each load.
            var transport = new TBonusAbuseGameSettings {
                gameName = gameSettings.GameName, 
                guid = gameSettings.Id.PrepareGuid(),
                @protected = !gameSettings.UsedToRelease,
                remote = gameSettings.Remote,
                remoteSystemName = gameSettings.RemoteSystemName
                
            };
            return transport;
        }
    }
}
