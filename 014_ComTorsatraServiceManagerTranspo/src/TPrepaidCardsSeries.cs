/*
 * Series summary: series, creation date, agent and nominal price, the total cards, and the counts
 * of active, inactive, cancelled and utilized cards.
 */
using System;
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPrepaidCardsSeries : TBaseTransportObject
    {
        public int activeCards;
        public TUser? agent;
        public int cancelledCards;
        public string? cardSeries;
        public int cardsInSeries;
        public DateTime? creationDate;
        public int inactiveCards;
        public TCurrencyMoney? nominalPrice;
        public int utilizedCards;
    }
}
