/*
 * Clan game template whose ante, expiration hours, game speeds, limits, seats and stakes are
 * arrays, where TCreateClanTableArgs holds a single value of the same type for each.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TClanGameTemplate : TIdentifiableTransportObject
    {
        public TDecimal[] ante;
        public TBuyIn buyIn;
        public bool disconnectionProtection;
        public TDecimal[] expirationHours;
        public TGuid game;
        public TGameSpeed[] gameSpeed;
        public TGuid[] limits;
        /// <summary>
        /// Here password is a bool, while TCreateClanTableArgs carries the password string.
        /// </summary>
        public bool password;
        public TGuid rakeStructureGuid;
        public string rakeStructureName;
        public int[] seats;
        public TStakes[] stakes;
        public TGuid status;
        public TGuid uacRuleGuid;
        public string uacRuleName;
    }
}
