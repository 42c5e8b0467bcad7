/*
 * List row for a promo code: name, status, creator, creation and edit dates, referrer, usage count
 * and type memo, and limits and reward memos built from text source parts.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPromoCodeListItem : TIdentifiableTransportObject
    {
        public DateTime? creationDate;
        public TUser creator;
        public DateTime? edited;
        public TTextSource[] limitsMemo;
        public string name;
        public TUser referrer;
        public string referrerMemo;
        public TTextSource[] rewardMemo;
        public TGuid status;
        public long usageNumber;
        public string usageTypeMemo;
        public bool useViaAlias;
    }
}
