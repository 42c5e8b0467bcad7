/*
 * Defines the serializable, paged filter for the promotional code list and turns it into a
 * TPromocodeFilter request. Three text masks and four dictionary-backed list selectors are edited
 * through the attributed properties. GetTransport copies each of them into the request and then
 * hands the request to InitFilter. Referrer IDs come in through Ids, for the GUID list filter
 * contract. They are marked NonSerialized, so a deserialized filter has them null until they are
 * assigned again.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;
using System;
using System.Runtime.Serialization;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes
{
    [Serializable]
    [Paging]
    [ClassVersion("1.2")]
    class BLPromoCodeFilter :
        BLReportBaseFilter
        , IGUIDListFilter
    {
        private string creatorMask;
        private string promocodeName;
        private string referrerLoginMask;
        /// <summary>
        /// The four selectors are plain serialized fields, unlike referrerIds below, so their
        /// choices survive with the filter.
        /// </summary>
        [DictionarySelector("SYNTH_CREATOR_TYPE", true)]
        private ListSelector creatorType;
        [DictionarySelector("DYID_TRANSACTION_PROMOCODE_USAGE_TYPE", true)]
        private ListSelector usageType;
        [DictionarySelector("DYID_TRANSACTION_PROMOCODE_STATUS", true)]
        private ListSelector status;
        [DictionarySelector("SYNTH_REFERRER_TYPE", true)]
        private ListSelector referrerType;
        [NonSerialized]
        private BLGUIDList referrerIds;

        /// <summary>
        /// All three constructors are protected and only defer to the base class. The
        /// SerializationInfo one serves deserialization, as [Serializable] with that signature
        /// requires.
        /// </summary>
        protected BLPromoCodeFilter(IServer server) : base(server)
        {
        }

        protected BLPromoCodeFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        protected BLPromoCodeFilter()
        {
        }

        public override object GetTransport()
        {
            var filter = new TPromocodeFilter();
            filter.creatorMask = TLConverter.PrepareString(this.creatorMask);
            filter.creatorType = TLConverter.PrepareGUIDArray(this.creatorType);
            filter.promocodeName = TLConverter.PrepareString(this.promocodeName);
            // referrerIds is a BLGUIDList set through Ids rather than a selector, and it is
            // converted with the same GUID array helper.
            filter.referrerIds = TLConverter.PrepareGUIDArray(this.referrerIds);
            filter.referrerLoginMask = TLConverter.PrepareString(this.referrerLoginMask);
            filter.referrerType = TLConverter.PrepareGUIDArray(this.referrerType);
            filter.status = TLConverter.PrepareGUIDArray(this.status);
            filter.usageType = TLConverter.PrepareGUIDArray(this.usageType);

            // InitFilter runs only after every own field is copied, on the same request object
            // that is then returned.
            InitFilter(filter);

            return filter;
        }

        [FilterCategory]
        [DisplayText("Creator")]
        [EditMaskString(EditMaskKeys.UserLoginGrid)]
        public string CreatorMask
        {
            get
            {
                return creatorMask;
            }
            set
            {
                creatorMask = value;
            }
        }


        [FilterCategory]
        [DisplayText("Creator type")]
        public ListSelector CreatorType
        {
            get
            {
                return creatorType;
            }
            set
            {
                creatorType = value;
            }
        }

        [FilterCategory]
        [DisplayText("Promotional code")]
        [EditMaskString(EditMaskKeys.NameGrid)]
        public string PromocodeName
        {
            get
            {
                return promocodeName;
            }
            set
            {
                promocodeName = value;
            }
        }

        [FilterCategory]
        [DisplayText("Refer to")]
        [EditMaskString(EditMaskKeys.UserLoginGrid)]
        [Feature(FeatureOperator.Or, FeatureKeys.P2P_REFERRING, FeatureKeys.AGENTS, FeatureKeys.AFFILIATE)]
        public string ReferrerLoginMask
        {
            get
            {
                return referrerLoginMask;
            }
            set
            {
                referrerLoginMask = value;
            }
        }

        [FilterCategory]
        [DisplayText("Referrer type")]
        [Feature(FeatureOperator.Or, FeatureKeys.P2P_REFERRING, FeatureKeys.AGENTS, FeatureKeys.AFFILIATE)]
        public ListSelector ReferrerType
        {
            get
            {
                return referrerType;
            }
            set
            {
                referrerType = value;
            }
        }

        [FilterCategory]
        [DisplayText("Status")]
        public ListSelector Status
        {
            get
            {
                return status;
            }
            set
            {
                status = value;
            }
        }

        [FilterCategory]
        [DisplayText("Usage method")]
        public ListSelector UsageType
        {
            get
            {
                return usageType;
            }
            set
            {
                usageType = value;
            }
        }

        /// <summary>
        /// The order differs from declaration order: Status and UsageType come before the two
        /// referrer fields. Ids is not listed.
        /// </summary>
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

        /// <summary>
        /// Values set here are the ones sent as the request's referrerIds. Because the backing
        /// field is NonSerialized, they are lost when the filter is serialized.
        /// </summary>
        public BLGUIDList Ids
        {
            get
            {
                return referrerIds;
            }
            set
            {
                referrerIds = value;
            }
        }
    }
}
