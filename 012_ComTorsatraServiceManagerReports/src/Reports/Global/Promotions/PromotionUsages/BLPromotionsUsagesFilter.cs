/*
 * Holds the criteria for the promotion-usages report and turns them into a TPromotionsUsagesFilter
 * for the server. The usage, deposit and promotion GUIDs and the owner and affiliate GUID lists
 * are marked NonSerialized, unlike the other criteria. The three single GUIDs are set either
 * through their hex-string properties or through the Set methods. The two lists are reached only
 * by subclasses through protected fields. GetTransport reads every criterion at the moment it is
 * called, so a value changed afterwards takes effect only on the next call.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters.Initiator;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.PromotionUsages
{
    [Serializable]
    [Paging]
    [ClassVersion("1.9")]
    internal class BLPromotionsUsagesFilter : BLReportBaseFilter
    {
        /// <summary>
        /// Written by UsageIdString and SetUsageId; GetTransport sends it as usageGuids.
        /// </summary>
        [NonSerialized]
        private BLBaseGUID usageId;
        private BLDateTimeRange creationDate;
        [NonSerialized]
        private BLBaseGUID depositId;
        private FaceFilter faces;
        private InitiatorFilters initiatorFilters;
        /// <summary>
        /// GetTransport fills a new TPlayerLogin and TPlayerShortId from these two through
        /// SetUploadFilterData, not through the object initializer.
        /// </summary>
        [QueryFilterSelector(QueryFilterTypeKey.PlayerLogin)]
        private UploadFilterData<string> playerLogin;
        [QueryFilterSelector(QueryFilterTypeKey.PlayerShortId)]
        private UploadFilterData<int?> playerShortId;
        private bool ownerLoginMaskSearchForReferrerAlso;
        /// <summary>
        /// Protected so the player filter can expose it as Ids; GetTransport sends it as
        /// ownerGuids.
        /// </summary>
        [NonSerialized]
        protected BLGUIDList ownerGuids;
        /// <summary>
        /// GetTransport sends the selection as a GUID array through PrepareGUIDArray, and does the
        /// same for statuses.
        /// </summary>
        [DictionarySelector("DYID_PROMO_TYPE", true)]
        private ListSelector promoTypes;
        private string promotionName;
        [NonSerialized]
        private BLBaseGUID promotionGuid;
        /// <summary>
        /// Protected so the agent filter can expose it as Ids; GetTransport sends it as
        /// affiliateIds, separate from the affiliateMask text that goes out as affiliateLogin.
        /// </summary>
        [NonSerialized]
        protected BLGUIDList affiliateIds;
        private string referrerLoginMask;
        [DictionarySelector("DYID_PROMO_USAGE_STATUS", true)]
        private ListSelector statuses;
        private string affiliateMask;

        /// <summary>
        /// None of the three protected constructors sets any criterion, so reference fields stay
        /// null until assigned; the SerializationInfo one leaves restoring to the base.
        /// </summary>
        protected BLPromotionsUsagesFilter()
        {
        }

        protected BLPromotionsUsagesFilter(IServer server) : base(server)
        {
        }

        protected BLPromotionsUsagesFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        [FilterCategory]
        [DisplayText("Creation date period")]
        public BLDateTimeRange CreationDate
        {
            get => creationDate;
            set => creationDate = value;
        }

        /// <summary>
        /// The typed text is parsed by BLHelper.StringToGuid into the NonSerialized depositId and
        /// read back through GuidToShortString; SetDepositId writes the same field with a GUID
        /// directly.
        /// </summary>
        [FilterCategory]
        [DisplayText("Deposit ID")]
        [EditMaskString(EditMaskKeys.LATIN_HEX_NO_BRACES)]
        [Feature(FeatureKeys.DEPOSITS)]
        public string DepositId
        {
            get => BLHelper.GuidToShortString(depositId);
            set => depositId = BLHelper.StringToGuid(value);
        }

        [FilterCategory]
        [DisplayText("Face")]
        public FaceFilter Faces
        {
            get => faces;
            set => faces = value;
        }

        /// <summary>
        /// GetTransport converts the value through ConvertInitiatorFilters; the attribute lists
        /// four initiator types.
        /// </summary>
        [FilterCategory]
        [DisplayText("Initiator")]
        [EditMaskString(EditMaskKeys.LOGIN)]
        [InitiatorTypes(new[] {InitiatorType.Admin, InitiatorType.Player, InitiatorType.Agent, InitiatorType.RemoteSystem})]
        public InitiatorFilters InitiatorFilters
        {
            get => initiatorFilters;
            set => initiatorFilters = value;
        }

        [FilterCategory]
        [DisplayText("Player")]
        [EditMaskString(EditMaskKeys.LOGINS)]
        [UploadFilterDataText("logins")]
        public UploadFilterData<string> PlayerLogin
        {
            get => playerLogin;
            set => playerLogin = value;
        }

        [FilterCategory]
        [DisplayText("Short ID")]
        [Feature(FeatureKeys.SHORT_ID)]
        [EditMaskString(EditMaskKeys.INTEGERS)]
        [UploadFilterDataText("short IDs")]
        public UploadFilterData<int?> PlayerShortId
        {
            get => playerShortId;
            set => playerShortId = value;
        }

        [FilterCategory]
        [DisplayText("Affiliate")]
        [Feature(FeatureOperator.Or, FeatureKeys.AGENTS, FeatureKeys.AFFILIATE)]
        [EditMaskString(EditMaskKeys.LOGIN)]
        public string AffiliateMask
        {
            get => affiliateMask;
            set => affiliateMask = value;
        }

        [FilterCategory]
        [DisplayText("Include referring usages", true)]
        public bool OwnerLoginMaskSearchForReferrerAlso
        {
            get => ownerLoginMaskSearchForReferrerAlso;
            set => ownerLoginMaskSearchForReferrerAlso = value;
        }

        [FilterCategory]
        [DisplayText("Promotion")]
        [EditMaskString(EditMaskKeys.LOGINS)]
        public string PromotionName
        {
            get => promotionName;
            set => promotionName = value;
        }

        [FilterCategory]
        [DisplayText("Promotion type")]
        public ListSelector PromoTypes
        {
            get => promoTypes;
            set => promoTypes = value;
        }

        [FilterCategory]
        [DisplayText("Referring")]
        [EditMaskString(EditMaskKeys.LOGIN)]
        [Feature(FeatureOperator.Or, FeatureKeys.P2P_REFERRING, FeatureKeys.AGENTS, FeatureKeys.AFFILIATE)]
        public string ReferrerLoginMask
        {
            get => referrerLoginMask;
            set => referrerLoginMask = value;
        }

        [FilterCategory]
        [DisplayText("Status")]
        public ListSelector Statuses
        {
            get => statuses;
            set => statuses = value;
        }

        /// <summary>
        /// Uses the same string-to-GUID round trip as DepositId, backed by the NonSerialized
        /// usageId.
        /// </summary>
        [FilterCategory]
        [DisplayText("Usage ID")]
        [EditMaskString(EditMaskKeys.LATIN_HEX_NO_BRACES)]
        public string UsageIdString
        {
            get => BLHelper.GuidToShortString(usageId);
            set => usageId = BLHelper.StringToGuid(value);
        }

        /// <summary>
        /// Also round-trips through BLHelper into the NonSerialized promotionGuid, which
        /// GetTransport sends as a GUID array.
        /// </summary>
        [FilterCategory]
        [DisplayText("Promotion ID")]
        [EditMaskString(EditMaskKeys.LATIN_HEX_NO_BRACES)]
        public string PromotionGuid
        {
            get => BLHelper.GuidToShortString(promotionGuid);
            set => promotionGuid = BLHelper.StringToGuid(value);
        }

        /// <summary>
        /// These setters write the same fields as the string properties without any string
        /// conversion, so whichever of the two runs last decides the value.
        /// </summary>
        public void SetUsageId(BLBaseGUID usageId)
        {
            this.usageId = usageId;
        }

        public void SetPromotionGuid(BLBaseGUID promotionGuid)
        {
            this.promotionGuid = promotionGuid;
        }

        public void SetDepositId(BLBaseGUID depositId)
        {
            this.depositId = depositId;
        }

        /// <summary>
        /// creationDate goes through PrepareDateRange with false as its second argument, and each
        /// GUID field goes through the matching PrepareGUIDArray or PrepareGuid call.
        /// </summary>
        public override object GetTransport()
        {
            var transport = new TPromotionsUsagesFilter
                                 {
                                     usageGuids = TLConverter.PrepareGUIDArray(usageId),
                                     creationDate = TLConverter.PrepareDateRange(creationDate, false),
                                     depositGuid = TLConverter.PrepareGuid(depositId),
                                     faces = TLConverter.PrepareNetworkNamesArray(faces),
                                     initiators = ConvertInitiatorFilters(InitiatorFilters),
                                     ownerGuids = TLConverter.PrepareGUIDArray(ownerGuids),
                                     promoTypes = TLConverter.PrepareGUIDArray(promoTypes),
                                     promotionGuid = TLConverter.PrepareGUIDArray(promotionGuid),
                                     promotionName = TLConverter.PrepareString(promotionName),
                                     affiliateIds = TLConverter.PrepareGUIDArray(affiliateIds),
                                     referrerLoginMask = TLConverter.PrepareString(referrerLoginMask),
                                     statuses = TLConverter.PrepareGUIDArray(statuses),
                                     affiliateLogin = TLConverter.PrepareString(affiliateMask),
                                     login = new TPlayerLogin(),
                                     shortId = new TPlayerShortId()
                                 };
            // Must run after the object initializer, which creates the empty login and shortId
            // objects that these calls fill.
            SetUploadFilterData(PlayerLogin, transport.login);
            SetUploadFilterData(PlayerShortId, transport.shortId);
            // InitFilter gets the transport only after every criterion has been set on it.
            InitFilter(transport);
            return transport;
        }

        /// <summary>
        /// Returns twelve property names in a fixed order, built with nameof so that renaming a
        /// property keeps the list correct. OwnerLoginMaskSearchForReferrerAlso and
        /// ReferrerLoginMask are not in the list. The agent and player filters override this with
        /// shorter lists.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
                        {
                            nameof(CreationDate),
                            nameof(Faces),
                            nameof(UsageIdString),
                            nameof(PlayerLogin),
                            nameof(PlayerShortId),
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
