/*
 * Referring bonus entry for a player, split into confirmed, unconfirmed and declined TMoney
 * amounts, with a date that may be null.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAccReferringBonus : TIdentifiableTransportObject
    {
        public TMoney confirmedBonus;

        public DateTime? date;

        public TMoney declinedBonus;

        public TPlayer player;

        public TMoney unconfirmedBonus;
    }
}
