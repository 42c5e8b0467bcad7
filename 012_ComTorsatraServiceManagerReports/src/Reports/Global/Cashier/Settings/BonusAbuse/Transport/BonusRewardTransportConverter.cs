/*
 * Converts the whole bonus reward settings message in both directions. The constructor, used as
 * the result type of the load call, builds the client model, and CreateTransport builds the
 * message that save sends.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusAbuse.Transport {
    internal class BonusRewardTransportConverter {
        public BonusRewardTransportConverter(TSetBonusRewardSettings transport, IServer server) {
            var randomPrizeSettings = RandomPrizeSettingsTransportConverter.Create(transport.randomPrizeSettings, server);

            // A null game list in the transport stays null in the model, and stays null again in a
            // transport built for saving.
            var gameSettings = transport.gameSettings?.Select(gameSetting => gameSetting.Create(server)).ToList();
            BonusRewardSettings = new BonusRewardSettings(randomPrizeSettings, gameSettings);
        }

        public BonusRewardSettings BonusRewardSettings { get; }

        public static TSetBonusRewardSettings CreateTransport(BonusRewardSettings gameSettings, IServer server) {
            var transport = new TSetBonusRewardSettings {
                randomPrizeSettings = RandomPrizeSettingsTransportConverter.CreateTransport(gameSettings.RandomPrizeSettings, server),
                gameSettings = gameSettings.BonusAbuseGameSettings?.Select(setting => setting.CreateTransport()).ToArray()
            };
            return transport;
        }
    }
}
