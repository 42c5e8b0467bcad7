/*
 * Holds an approve-or-decline request: the flag, the memo comment and the usage GUIDs passed to
 * the constructor. CreateTransport copies them into a TChangePromotionUsageStatusArgs and passes
 * the GUID collection through TLConverter.PrepareGUIDArray. The collection is kept by reference,
 * so changes made to it before CreateTransport runs show up in the transport.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.PromotionUsages
{
    internal class BLChangePromotionUsageStatusArgs : ITransportable<TChangePromotionUsageStatusArgs>
    {
        private readonly bool approval;
        private readonly string comment;
        private readonly ICollection<BLBaseGUID> usagesGuids;

        public BLChangePromotionUsageStatusArgs(bool approval, string comment, ICollection<BLBaseGUID> usagesGuids)
        {
            this.approval = approval;
            this.comment = comment;
            this.usagesGuids = usagesGuids;
        }

        public TChangePromotionUsageStatusArgs CreateTransport()
        {
            return new TChangePromotionUsageStatusArgs
                       {
                           approval = approval,
                           comment = comment,
                           usagesGuids = TLConverter.PrepareGUIDArray(usagesGuids)
                       };
        }
    }
}
