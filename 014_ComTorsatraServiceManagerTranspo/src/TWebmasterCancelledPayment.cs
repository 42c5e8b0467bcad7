/*
 * Records a cancelled webmaster payment amount with its nullable date.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TWebmasterCancelledPayment : TIdentifiableTransportObject
    {
        public TMoney cancelledAmount;
        public DateTime? date;
        public TWebmaster webmaster;
    }
}
