/*
 * Bonus code definition: amount or percent, expiry date, minimum deposit, allowed payment systems,
 * optional player, and status and type GUIDs. usageCount, maxUsageCount and maxUserUsageCount are
 * plain longs, so they read 0 rather than null when unset.
 */
using System;
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TBonusCode : TIdentifiableTransportObject
    {
        public TMoney? amount;
        public DateTime? expireDate;
        public long maxUsageCount;
        public long maxUserUsageCount;
        public TMoney? minDepositAmount;
        public string? name;
        public TGuid[]? paymentSystems;
        public TMoney? percent;
        public TPlayer? player;
        public TGuid? status;
        public TMoney? sumAmount;
        public TMoney? sumDeposit;
        public TGuid? type;
        public long usageCount;
    }
}
