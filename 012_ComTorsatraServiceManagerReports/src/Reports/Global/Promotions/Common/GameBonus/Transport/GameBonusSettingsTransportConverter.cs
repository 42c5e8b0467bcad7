/*
 * Converts game bonus settings between the business object and its transport form in both
 * directions, and returns null when given null. Create builds the descriptions, expiration and
 * release settings from the matching transport fields and then sets the games filter rule id.
 * CreateTransport does the reverse: Expiration is converted directly, and releaseSettings stays
 * null when ReleaseSettings is null.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Ticket;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.GameBonus.Transport {
    internal static class GameBonusSettingsTransportConverter {
        public static GameBonusSettings Create(TGameBonusSettings transport) {
            if (transport == null)
                return null;

            var transportDescriptions = TLConverter.GetLocalizedStrings(transport.descriptions);
            var expiration = new BLExpiration(transport.expiration);
            var releaseSettings = new GameBonusReleaseSettings(transport.releaseSettings);

            // The games filter rule id is not a constructor argument, so it is set in the
            // initializer after the object is built.
            return new GameBonusSettings(transportDescriptions, expiration, releaseSettings) {
                GamesFilterRuleId = TLConverterBase.GetBaseGUID(transport.gamesFilterRuleId)
            };
        }

        public static TGameBonusSettings CreateTransport(GameBonusSettings gameBonusSettings) {
            if (gameBonusSettings == null)
                return null;

            return new TGameBonusSettings {
                descriptions = TLConverter.PrepareLocalizedStrings(gameBonusSettings.Descriptions),
                expiration = gameBonusSettings.Expiration.CreateTransport(),
                gamesFilterRuleId = TLConverter.PrepareGuid(gameBonusSettings.GamesFilterRuleId),
                releaseSettings = gameBonusSettings.ReleaseSettings?.CreateTransport()
            };
        }
    }
}
