/*
 * One extra bonus entry: a date that may be null, a TMoney amount, the TPlayer it belongs to and a
 * TGuid transaction type.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAccExtraBonuses : TIdentifiableTransportObject
    {
        public DateTime? date;

        public TMoney extraBonus;

        public TPlayer player;

        public TGuid transactionType;
    }
}
