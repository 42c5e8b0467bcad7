/*
 * Payment means detail view: number, type, status and user, approved deposit and withdrawal counts
 * with their last dates, and property views split into current details and historicalDetails.
 */
using System;
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPaymentMeansView : TIdentifiableTransportObject
    {
        public int approvedDepositsNumber;
        public int approvedWithdrawalsNumber;
        public TPaymentMeansPropertyView[]? details;
        public TPaymentMeansPropertyView[]? historicalDetails;
        public DateTime? lastApprovedDepositsDate;
        public DateTime? lastApprovedWithdrawalsDate;
        public string? paymentMeansNumber;
        public TGuid? paymentMeansType;
        public TGuid? status;
        public TUser? user;
    }

}
