/*
 * Is the agent variant of the promotion-usages filter: its Ids property reads and writes the
 * inherited affiliateIds list, which GetTransport sends as affiliateIds. Its constructors only
 * pass through to the base. Its ordered list has ten names, without AffiliateMask and
 * PromotionGuid.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.PromotionUsages {
	[Serializable, Paging, ClassVersion("1.10")]
	internal class BLPromotionsUsagesForAgentFilter : BLPromotionsUsagesFilter, IGUIDListFilter {
		protected BLPromotionsUsagesForAgentFilter()
		{
		}

		protected BLPromotionsUsagesForAgentFilter(IServer server) : base(server)
		{
		}

		protected BLPromotionsUsagesForAgentFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
		{
		}

		public BLGUIDList Ids {
			get => affiliateIds;
			set => affiliateIds = value;
		}

		public override string[] GetOrderProperties()
		{
			return new[]
					{
						nameof(CreationDate), nameof(Faces), nameof(UsageIdString), nameof(PlayerLogin), 
						nameof(PlayerShortId), nameof(InitiatorFilters), nameof(PromoTypes), nameof(PromotionName), 
						nameof(DepositId), nameof(Statuses)
					};
		}
	}
}
