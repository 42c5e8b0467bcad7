/*
 * Deposit record with two amount pairs: the order amount and fee as TCurrencyMoney, and the top-up
 * amount and fee as TMoney. It also holds two external ids, payment means and system, status,
 * promo usages, initiator and user, start and finish dates, and the first and fraud flags.
 */
using System;
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TDeposit : TIdentifiableTransportObject
    {
        public string? comment;
        public string? depositDetails;
        public string? externalId1;
        public string? externalId2;
        public DateTime? finishDate;
        public bool first;
        public bool fraud;
        public TUser? initiator;
        public TGuid? internalId;
        public TCurrencyMoney? orderAmount;
        public TCurrencyMoney? orderPlayerFee;
        public TGuid? paymentMeansGuid;
        public string? paymentMeansNumber;
        public TGuid? paymentSystemType;
        public TPromoUsageGuidAndType[]? promoUsages;
        public DateTime? startDate;
        public TGuid? status;
        public TMoney? topUpAmount;
        public TMoney? topUpPlayerFee;
        public TUser? user;
    }
}
