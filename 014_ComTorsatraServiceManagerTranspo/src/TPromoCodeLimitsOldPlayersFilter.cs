/*
 * Conditions on existing players: allowed sex types and users, and required comp points levels and
 * player groups.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPromoCodeLimitsOldPlayersFilter : TBaseTransportObject
    {
        public TGuid[] allowedSexTypes;
        public TUser[] allowedUsers;
        public TGuid[] requiredCpLevel;
        public TPlayerGroupName[] requiredPlayerGroup;
    }
}
