/*
 * Filter variant for the agent view. Its Ids property maps to the inherited agentIds list, which
 * GetTransport sends as the agent IDs. The field order leaves out AffiliateMask, although the
 * property still exists and is still sent.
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
    class BLPromotionsBonusRewardsForAgentFilter : BLPromotionsBonusRewardsFilter, IGUIDListFilter {
        /// <summary>
        /// Serialization mode only
        /// </summary>
        protected BLPromotionsBonusRewardsForAgentFilter() { }

        protected BLPromotionsBonusRewardsForAgentFilter(IServer server) : base(server) { }

        protected BLPromotionsBonusRewardsForAgentFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx) { }

        /// <summary>
        /// Reads and writes the base agentIds field. Because that field is NonSerialized, the list
        /// must be set again after deserialization.
        /// </summary>
        public BLGUIDList Ids {
            get { return agentIds; }
            set { agentIds = value; }
        }

        /// <summary>
        /// Matches the base order with AffiliateMask removed.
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
