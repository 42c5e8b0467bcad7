/*
 * Holds one webmaster payment as public fields: money totals for paid, pending, cancelled,
 * adjustments, chargebacks, player and webmaster revenue and total; counts as long; regsPerHits as
 * double; payment id and state TGuids. Nothing in this class computes total from the other
 * amounts, so whoever fills the object must keep them consistent.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TWebmasterPayment : TIdentifiableTransportObject
    {
        public TMoney adjustments;
        public TMoney cancelledAmount;
        public TMoney cancelledPayments;
        public TMoney chargebacks;
        public string comment;
        public DateTime? date;
        public long depositors;
        public long depositsCount;
        public long hits;
        public TMoney paidAmount;
        public TGuid paymentId;
        public TGuid paymentState;
        public TMoney pendingAmount;
        public long referredPlayers;
        public long referredWebmasters;
        public double regsPerHits;
        public TMoney revenueFromPlayers;
        public TMoney revenueFromWebmasters;
        public TMoney total;
        public TWebmaster webmaster;
    }
}
