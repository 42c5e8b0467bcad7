/*
 * Payment means list row: number, details, status, type and owning user, creation and last update
 * dates, and approved deposit and withdrawal counts with the latest date for each.
 */
using System;
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPaymentMeansListItem : TIdentifiableTransportObject
    {
        public int approvedDepositsNumber;
        public int approvedWithdrawalsNumber;
        public DateTime? creationDate;
        public string? details;
        public DateTime? lastApprovedDepositsDate;
        public DateTime? lastApprovedWithdrawalsDate;
        public DateTime? lastUpdate;
        public string? pmNumber;
        public TGuid? status;
        public TGuid? type;
        public TUser? user;
    }

}
