/*
 * Gathers general game options: animation configurations, ticket expiration reminder and time
 * configurations, a nullable hand count for kicking inactive players, and nullable playSameSng and
 * rematchInHuSng flags.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCommonGameConfig : TBaseTransportObject
    {
        public TAnimationConfigs animationConfigs;
        public int? kickInactivePlayersFromTableAfterHands;
        public bool? playSameSng;
        public bool? rematchInHuSng;
        public TTicketExpirationReminderConfig ticketExpirationReminderConfig;
        public TTimeConfig timeConfig;
    }
}
