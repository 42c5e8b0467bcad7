/*
 * A subclass of the promotional code filter that keeps all of its parent's fields, transport and
 * serialization. Its GetOrderProperties override returns the same seven names in the same order as
 * the parent, so the order it yields matches the base filter's.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using System;
using System.Runtime.Serialization;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes
{
    [Serializable]
    [Paging]
    [ClassVersion("1.2")]
    class BLPromoCodeForUserFilter : BLPromoCodeFilter
    {
        protected BLPromoCodeForUserFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        protected BLPromoCodeForUserFilter(IServer server) : base(server)
        {
        }

        protected BLPromoCodeForUserFilter()
        {
        }

        public override string[] GetOrderProperties() => new string[]
        {
            nameof(CreatorMask),
            nameof(CreatorType),
            nameof(PromocodeName),
            nameof(Status),
            nameof(UsageType),
            nameof(ReferrerLoginMask),
            nameof(ReferrerType)
        };
    }
}
