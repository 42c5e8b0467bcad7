/*
 * Is the player variant of the promotion-usages filter: Ids reads and writes the inherited
 * ownerGuids list, which GetTransport sends as ownerGuids. The server and deserialization
 * constructors set OwnerLoginMaskSearchForReferrerAlso to true; the parameterless one does not.
 * Its ordered list has eleven names, dropping PlayerShortId from the base list.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.PromotionUsages
{
    [Serializable]
    [Paging]
    [ClassVersion("1.11")]
    internal class BLPromotionsUsagesForPlayerFilter : BLPromotionsUsagesFilter, IGUIDListFilter
    {
        protected BLPromotionsUsagesForPlayerFilter(IServer server) : base(server)
        {
            OwnerLoginMaskSearchForReferrerAlso = true;
        }

        /// <summary>
        /// Runs after the base constructor has restored state, so whatever value was restored for
        /// this flag is replaced with true.
        /// </summary>
        protected BLPromotionsUsagesForPlayerFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
            OwnerLoginMaskSearchForReferrerAlso = true;
        }

        protected BLPromotionsUsagesForPlayerFilter()
        {
        }

        public BLGUIDList Ids
        {
            get => ownerGuids;
            set => ownerGuids = value;
        }

        public override string[] GetOrderProperties()
        {
            return new[]
                        {
                            nameof(CreationDate),
                            nameof(Faces),
                            nameof(UsageIdString),
                            nameof(PlayerLogin),
                            nameof(AffiliateMask),
                            nameof(InitiatorFilters),
                            nameof(PromoTypes),
                            nameof(PromotionName),
                            nameof(DepositId),
                            nameof(Statuses),
                            nameof(PromotionGuid)
                        };
        }
    }
}
