/*
 * Cashout filter extended with face names, a player login, a short id and player-attribute
 * criteria.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAccCashoutFilter : TCashoutFilter
    {
        public string[] faces;
        public TPlayerLogin login;
        public TPlayerAttributesFilter playerAttributes;
        public TPlayerShortId shortId;
    }
}
