/*
 * Identifiable base for adjustments: a money amount, a free-text comment, an optional date and the
 * initiator, each of which may be null.
 */
using System;
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TBaseAdjustment : TIdentifiableTransportObject
    {
        public TMoney? amount;
        public string? comment;
        public DateTime? date;
        public TInitiator? initiator;
    }

}
