/*
 * Filter variant for the webmaster view. Its Ids property maps to the inherited affiliateIds list,
 * which GetTransport sends as the affiliate IDs. The field order leaves out AffiliateMask but
 * keeps the player criteria.
 */
using System;
using System.Runtime.Serialization;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusRewards {
    using BaseUI;
    using BizLogic;
    using Common;
    using Base;

    [Serializable]
    [Paging]
    [ClassVersion("1.3")]
    class BLPromotionsBonusRewardsForWebmasterFilter : BLPromotionsBonusRewardsFilter, IGUIDListFilter {
        /// <summary>
        /// Serialization mode only
        /// </summary>
        protected BLPromotionsBonusRewardsForWebmasterFilter() { }

        protected BLPromotionsBonusRewardsForWebmasterFilter(IServer server) : base(server) { }

        protected BLPromotionsBonusRewardsForWebmasterFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx) { }

        /// <summary>
        /// Reads and writes the base affiliateIds field, which is NonSerialized. The list has to be
        /// set again after the filter is deserialized.
        /// </summary>
        public BLGUIDList Ids {
            get { return affiliateIds; }
            set { affiliateIds = value; }
        }

        /// <summary>
        /// Matches the base order with AffiliateMask removed, the same list as the agent filter.
        /// </summary>
        public override string[] GetOrderProperties() {
            return new[] {
                "CreationDate",
                "Faces",
                "BonusId",
                "PlayerLogin",
                "PlayerShortId",
                "PromoTypes",
                "UsageId",
                "PromoBonusTypes",
                "RewardName",
                "Statuses"
            };
        }
    }
}
