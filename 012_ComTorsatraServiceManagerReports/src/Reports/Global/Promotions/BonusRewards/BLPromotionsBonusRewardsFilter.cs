/*
 * Holds the criteria for the bonus rewards report and turns them into a
 * TPromotionsBonusRewardsFilter transport in GetTransport. The editable properties wrap private
 * fields and carry selector, edit-mask and feature attributes. Bonus and usage IDs are stored as
 * GUIDs but read and written as short strings. Fields marked NonSerialized are the two IDs and the
 * three ID lists, and they are dropped when the filter is serialized. The player, agent and
 * affiliate ID lists have no property here; each subclass exposes one of them through Ids.
 */
using System;
using System.Runtime.Serialization;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusRewards {
    using Base;
    using BaseUI;
    using BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
    using Registrators;
    using ReportsBase.Selectors;
    using Reports.Common.Filters;
    using TransportLayer;

    [Serializable]
    [Paging]
    [ClassVersion("1.7")]
    class BLPromotionsBonusRewardsFilter : BLReportBaseFilter {
        /// <summary>
        /// Set either from the BonusId string or directly through SetBonusId. Being NonSerialized,
        /// it is empty again after deserialization.
        /// </summary>
        [NonSerialized]
        private BLBaseGUID bonusId;
        private BLDateTimeRange creationDate;
        private FaceFilter faces;
        /// <summary>
        /// The QueryFilterSelector attributes tie these upload-filter fields to the player login
        /// and short ID query types.
        /// </summary>
        [QueryFilterSelector(QueryFilterTypeKey.PlayerLogin)]
        private UploadFilterData<string> playerLogin;
        [QueryFilterSelector(QueryFilterTypeKey.PlayerShortId)]
        private UploadFilterData<int?> playerShortId;
        private string affiliateMask;
        /// <summary>
        /// These dictionary keys are the same ones BLPromoBonus uses to turn the type, promotion
        /// type and status into text.
        /// </summary>
        [DictionarySelector("DYID_PROMO_BONUS_TYPE", true)]
        private ListSelector promoBonusTypes;
        [DictionarySelector("DYID_PROMO_TYPE", true)]
        private ListSelector promoTypes;
        [DictionarySelector("DYID_PROMO_BONUS_STATUS", true)]
        private ListSelector statuses;
        [NonSerialized]
        private BLBaseGUID usageId;
        /// <summary>
        /// Protected so that subclasses can expose them. Each subclass fills only its own list, and
        /// the others stay null when sent.
        /// </summary>
        [NonSerialized]
        protected BLGUIDList playerIds;
        [NonSerialized]
        protected BLGUIDList agentIds;
        [NonSerialized]
        protected BLGUIDList affiliateIds;

        /// <summary>
        /// Serialization mode only
        /// </summary>
        protected BLPromotionsBonusRewardsFilter() { }

        protected BLPromotionsBonusRewardsFilter(IServer server) : base(server) { }

        /// <summary>
        /// Deserialization constructor; it only passes work on to the base class.
        /// </summary>
        protected BLPromotionsBonusRewardsFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx) { }

        [FilterCategory]
        [DisplayText("Creation date period")]
        public BLDateTimeRange CreationDate {
            get { return creationDate; }
            set { creationDate = value; }
        }

        [FilterCategory]
        [DisplayText("Affiliate")]
        [EditMaskString(EditMaskKeys.ListOfStrings)]
        [Feature(FeatureOperator.Or, FeatureKeys.AGENTS, FeatureKeys.AFFILIATE)]
        public string AffiliateMask {
            get { return affiliateMask; }
            set { affiliateMask = value; }
        }

        [FilterCategory]
        [DisplayText("Player")]
        [UploadFilterDataText("logins")]
        [EditMaskString(EditMaskKeys.StringsArray)]
        public UploadFilterData<string> PlayerLogin {
            get { return playerLogin; }
            set { playerLogin = value; }
        }

        [FilterCategory]
        [DisplayText("Short ID")]
        [UploadFilterDataText("short IDs")]
        [EditMaskString(EditMaskKeys.LongArray)]
        [Feature(FeatureKeys.SHORT_ID)]
        public UploadFilterData<int?> PlayerShortId {
            get { return playerShortId; }
            set { playerShortId = value; }
        }

        [FilterCategory]
        [DisplayText("Reward type")]
        public ListSelector PromoBonusTypes {
            get { return promoBonusTypes; }
            set { promoBonusTypes = value; }
        }

        [FilterCategory]
        [DisplayText("Promotion type")]
        public ListSelector PromoTypes {
            get { return promoTypes; }
            set { promoTypes = value; }
        }

        [FilterCategory]
        [DisplayText("Status")]
        public ListSelector Statuses {
            get { return statuses; }
            set { statuses = value; }
        }

        [FilterCategory]
        [DisplayText("Face")]
        public FaceFilter Faces {
            get { return faces; }
            set { faces = value; }
        }

        /// <summary>
        /// Reading converts the stored GUID to its short form, and writing parses the text back
        /// through BLHelper.StringToGuid.
        /// </summary>
        [FilterCategory]
        [DisplayText("Bonus ID")]
        [EditMaskString(EditMaskKeys.GUID)]
        public string BonusId {
            get { return BLHelper.GuidToShortString(bonusId); }
            set { bonusId = BLHelper.StringToGuid(value); }
        }

        [FilterCategory]
        [DisplayText("Usage ID")]
        [EditMaskString(EditMaskKeys.GUID)]
        public string UsageId {
            get { return BLHelper.GuidToShortString(usageId); }
            set { usageId = BLHelper.StringToGuid(value); }
        }

        [FilterCategory]
        [DisplayText("Reward name")]
        [EditMaskString(EditMaskKeys.StringsArray)]
        public string RewardName { get; set; }

        /// <summary>
        /// Sets the GUID directly, skipping the string parsing that the BonusId setter does.
        /// </summary>
        public void SetBonusId(BLBaseGUID bonusId) {
            this.bonusId = bonusId;
        }

        public void SetUsageId(BLBaseGUID usageId) {
            this.usageId = usageId;
        }

        /// <summary>
        /// Each field goes through a TLConverter prepare helper. The single bonus and usage GUIDs
        /// are passed to PrepareGUIDArray in the same way as the selectors.
        /// </summary>
        public override object GetTransport() {
            var transport = new TPromotionsBonusRewardsFilter {
                faces = TLConverter.PrepareNetworkNamesArray(faces),
                promoBonusTypes = TLConverter.PrepareGUIDArray(promoBonusTypes),
                promoTypes = TLConverter.PrepareGUIDArray(promoTypes),
                statuses = TLConverter.PrepareGUIDArray(statuses),
                creationDate = TLConverter.PrepareDateRange(creationDate, false),
                bonusGuids = TLConverter.PrepareGUIDArray(bonusId),
                usageGuids = TLConverter.PrepareGUIDArray(usageId),
                playerIds = TLConverter.PrepareGUIDArray(playerIds),
                agentIds = TLConverter.PrepareGUIDArray(agentIds),
                affiliateIds = TLConverter.PrepareGUIDArray(affiliateIds),
                affiliateLogin = TLConverter.PrepareString(affiliateMask),
                rewardName = TLConverter.PrepareString(RewardName),
                playerLogin = new TPlayerLogin(),
                playerShortId = new TPlayerShortId()
            };
            // The player login and short ID parts are created empty in the initializer, then
            // filled from the upload-filter data, so the objects must exist before these calls.
            SetUploadFilterData(PlayerLogin, transport.playerLogin);
            SetUploadFilterData(PlayerShortId, transport.playerShortId);
            // Called on the fully built transport, just before it is returned.
            InitFilter(transport);
            return transport;
        }

        /// <summary>
        /// Names must match the filter's property names exactly, and this order sets the order of
        /// the filter fields.
        /// </summary>
        public override string[] GetOrderProperties() {
            return new[] {
                "CreationDate",
                "Faces",
                "BonusId",
                "PlayerLogin",
                "PlayerShortId",
                "AffiliateMask",
                "PromoTypes",
                "UsageId",
                "PromoBonusTypes",
                "RewardName",
                "Statuses"
            };
        }
    }
}
