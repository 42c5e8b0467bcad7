/*
 * Holds the referred players report filter: an account mask and statuses for the referred player,
 * a promo code name and promotion statuses, plus a list of referring player GUIDs set through Ids.
 * GetTransport copies each field through TLConverter into a TReferredPlayersFilter and then passes
 * it to InitFilter. The filter is not paged and is serializable, but the GUID list is left out of
 * serialization.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Referring.ReferredPlayers
{
    [NoPaging]
    [ClassVersion("1.1")]
    [Serializable]
    internal class BLReferredPlayersFilter : BLReportBaseFilter, IGUIDListFilter
    {
        private string promoCodeName;

        [DictionarySelector("DYID_PROMO_USAGE_STATUS", true)]
        private ListSelector promoUsageStatuses;

        private string referredPlayerAccountMask;

        [DictionarySelector("SYNTH_PLAYER_STATUS", true)]
        private ListSelector referredPlayerStatuses;

        /// <summary>
        /// Because the field is NonSerialized, a filter restored from serialized form comes back
        /// with this list null, and the referring player restriction is not kept.
        /// </summary>
        [NonSerialized]
        private BLGUIDList referringPlayersGuidList;

        protected BLReferredPlayersFilter()
        {
        }

        protected BLReferredPlayersFilter(IServer server) : base(server)
        {
        }

        /// <summary>
        /// The constructor for ISerializable-style deserialization only forwards to the base.
        /// </summary>
        protected BLReferredPlayersFilter(
            System.Runtime.Serialization.SerializationInfo si,
            System.Runtime.Serialization.StreamingContext ctx) : base(si, ctx)
        {
        }

        public override object GetTransport()
        {
            var trans = new TReferredPlayersFilter
            {
                promoCodeName = TLConverter.PrepareString(promoCodeName),
                promotionsStatuses = TLConverter.PrepareGUIDArray(promoUsageStatuses),
                referredPlayerAccountMask = TLConverter.PrepareString(referredPlayerAccountMask),
                referredPlayerStatuses = TLConverter.PrepareGUIDArray(referredPlayerStatuses),
                referringPlayersGuidList = TLConverter.PrepareGUIDArray(referringPlayersGuidList)
            };
            // The return value of InitFilter is not used; trans itself is returned.
            InitFilter(trans);

            return trans;
        }

        [FilterCategory]
        [DisplayText("Referred player")]
        [EditMaskString(EditMaskKeys.Account)]
        public string ReferredPlayerAccountMask
        {
            get => referredPlayerAccountMask;
            set => referredPlayerAccountMask = value;
        }

        [FilterCategory]
        [DisplayText("Referred player status")]
        public ListSelector ReferredPlayerStatuses
        {
            get => referredPlayerStatuses;
            set => referredPlayerStatuses = value;
        }

        [FilterCategory]
        [DisplayText("Promotional code")]
        [Feature(FeatureKeys.PROMOTIONAL_CODES)]
        [EditMaskString(EditMaskKeys.Words)]
        public string PromoCodeName
        {
            get => promoCodeName;
            set => promoCodeName = value;
        }

        [FilterCategory]
        [DisplayText("Promotion status")]
        public ListSelector PromoUsageStatuses
        {
            get => promoUsageStatuses;
            set => promoUsageStatuses = value;
        }

        /// <summary>
        /// Ids implements IGUIDListFilter. It has no FilterCategory or DisplayText attributes and
        /// is not listed in GetOrderProperties.
        /// </summary>
        public BLGUIDList Ids
        {
            get => referringPlayersGuidList;
            set => referringPlayersGuidList = value;
        }

        /// <summary>
        /// These are plain strings rather than nameof, so renaming a property needs a matching
        /// change here.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                "ReferredPlayerAccountMask",
                "ReferredPlayerStatuses",
                "PromoCodeName",
                "PromoUsageStatuses"
            };
        }
    }
}
