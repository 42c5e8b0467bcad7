/*
 * Extension methods that convert random prize settings in both directions between the transport
 * type TRandomPrizeSettings and the RandomPrizeSettings model. Each call reads the constants
 * cached for the given server, builds an action converter from them, and uses it to translate the
 * automatic action between enum and id. The period id and the period count are copied across
 * directly.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusAbuse.Transport
{
    using Com.Torsatra.ServiceManager.Reports.Common;
    using TransportLayer;

    using BizLogic;

    internal static class RandomPrizeSettingsTransportConverter
    {
        public static RandomPrizeSettings Create(this TRandomPrizeSettings transport, IServer server)
        {
            // Action ids are resolved per server from its cached session constants, and a new
            // converter is built on every call.
            var constants = SessionDataCache.Instance[server].Constants;
            var actionConverter = new RandomPrizeAutomaticActionsEnumConverter(constants.RandomPrizeAutomaticActions);

            return new RandomPrizeSettings
            {
                AutomaticAction = actionConverter.CreateEnum(transport.automaticAction.GetBaseGUID()),
                AutomaticActionPeriod = transport.automaticActionPeriod.GetBaseGUID(),
                AutomaticActionPeriodCount = transport.automaticActionPeriodCount,
            };
        }

        public static TRandomPrizeSettings CreateTransport(this RandomPrizeSettings settings, IServer server)
        {
            var constants = SessionDataCache.Instance[server].Constants;
            var actionConverter = new RandomPrizeAutomaticActionsEnumConverter(constants.RandomPrizeAutomaticActions);

            return new TRandomPrizeSettings
            {
                automaticAction = actionConverter.CreateId(settings.AutomaticAction).PrepareGuid(),
                automaticActionPeriod = settings.AutomaticActionPeriod.PrepareGuid(),
                automaticActionPeriodCount = settings.AutomaticActionPeriodCount,
            };
        }
    }
}
