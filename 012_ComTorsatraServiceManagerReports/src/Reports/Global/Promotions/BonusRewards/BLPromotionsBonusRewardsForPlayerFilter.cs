/*
 * Filter variant for the player view. Its Ids property maps to the inherited playerIds list, which
 * GetTransport sends as the player IDs. The field order drops the player login and short ID
 * entries.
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
    [ClassVersion("1.5")]
    class BLPromotionsBonusRewardsForPlayerFilter : BLPromotionsBonusRewardsFilter, IGUIDListFilter {
        protected BLPromotionsBonusRewardsForPlayerFilter(IServer server) : base(server) { }

        protected BLPromotionsBonusRewardsForPlayerFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx) { }

        /// <summary>
        /// Reads and writes the base playerIds field. That field is NonSerialized, so it is empty
        /// after deserialization until set again.
        /// </summary>
        public BLGUIDList Ids {
            get { return playerIds; }
            set { playerIds = value; }
        }

        /// <summary>
        /// Matches the base order without PlayerLogin and PlayerShortId.
        /// </summary>
        public override string[] GetOrderProperties() {
            return new[] {
                "CreationDate",
                "Faces",
                "BonusId",
                "AffiliateMask",
                "PromoTypes",
                "UsageId",
                "PromoBonusTypes",
                "RewardName",
                "Statuses"
            };
        }

        /// <summary>
        /// Serialization mode only
        /// </summary>
        protected BLPromotionsBonusRewardsForPlayerFilter() { }
    }
}
