/*
 * Arguments to create one clan table, with a single ante, expiration hours, game speed, limit,
 * seat count and stakes, plus the rule and rake structure ids and a password string.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCreateClanTableArgs : TBaseTransportObject
    {
        public TDecimal ante;
        public TBuyIn buyIn;
        public TGuid clanGuid;
        public TDecimal expirationHours;
        public TGuid game;
        public TGameSpeed gameSpeed;
        public TGuid limit;
        public string name;
        public string password;
        public TGuid rakeStructureGuid;
        public int seats;
        public TStakes stakes;
        public TGuid uacRuleGuid;
    }
}
