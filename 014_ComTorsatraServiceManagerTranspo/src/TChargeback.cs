/*
 * Chargeback record tied to a deposit through depositId and the deposit start and finish dates.
 * The order amount and order fee are TCurrencyMoney, while the charged amount and charged fee are
 * TMoney. It also lists bonus rewards, payment means and system, the initiator, the user, and its
 * own start and finish dates.
 */
using System;
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TChargeback : TIdentifiableTransportObject
    {
        public TBonusReward[]? bonuses;
        public TMoney? chargedAmount;
        public TMoney? chargedPlayerFee;
        public DateTime? depositFinishDate;
        public TGuid? depositId;
        public DateTime? depositStartDate;
        public DateTime? finishDate;
        public TUser? initiator;
        public TGuid? internalId;
        public TCurrencyMoney? orderAmount;
        public TCurrencyMoney? orderPlayerFee;
        public TGuid? paymentMeansGuid;
        public string? paymentMeansNumber;
        public TGuid? paymentSystemType;
        public DateTime? startDate;
        public TUser? user;
    }
}
