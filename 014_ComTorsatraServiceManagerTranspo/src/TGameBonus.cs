/*
 * Game bonus held by a player: initial, current, in-play and utilized amounts as TDecimal, status,
 * wallet, promo type and usage ids, and text arrays of settings and release stats.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGameBonus : TIdentifiableTransportObject
    {
        public TGuid accessRuleId;
        public TTextSource[] bonusSettings;
        public System.DateTime? creationDate;
        public TDecimal currentAmount;
        public string description;
        public string face;
        public TDecimal inPlayAmount;
        public TDecimal initialAmount;
        /// <summary>
        /// Pairs with the lastChangeDate below, which can be null.
        /// </summary>
        public string lastChangeComment;
        public System.DateTime? lastChangeDate;
        public TPlayer player;
        public TGuid promoType;
        public TGuid promoUsageGuid;
        public TTextSource[] releaseStats;
        public TGuid status;
        public TDecimal utilizedAmount;
        public TGuid wallet;
    }
}
