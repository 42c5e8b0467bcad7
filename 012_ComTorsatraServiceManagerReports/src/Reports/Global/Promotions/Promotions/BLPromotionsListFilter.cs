/*
 * Holds the user-entered criteria for the promotions list report and turns them into a
 * TPromotionsListFilter. Three list selectors take their choices from named dictionaries, and the
 * two text fields carry edit masks that shape what can be typed. GetTransport fills the
 * promotion-specific fields and then hands the same transport object to InitFilter from the base
 * filter.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions
{
    /// <summary>
    /// Serializable, with a SerializationInfo constructor that passes restored data through to the
    /// base class.
    /// </summary>
    [Serializable]
    [Paging]
    [ClassVersion("1.1")]
    internal class BLPromotionsListFilter : BLReportBaseFilter
    {
        private string creatorLoginMask;

        [DictionarySelector("DYID_PROMOTION_PRIORITY", true)]
        private ListSelector priority;

        private string promotionName;

        /// <summary>
        /// Choices come from the SYNTH_PROMO_TYPE dictionary, whereas the list item displays types
        /// using DYID_PROMO_TYPE.
        /// </summary>
        [DictionarySelector("SYNTH_PROMO_TYPE", true)]
        private ListSelector promotionTypes;

        [DictionarySelector("DYID_PROMOTION_STATUS", true)]
        private ListSelector status;

        protected BLPromotionsListFilter(IServer server)
            : base(server)
        {
        }

        protected BLPromotionsListFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        protected BLPromotionsListFilter()
        {
        }
        
        [FilterCategory]
        [DisplayText("Creator")]
        [EditMaskString(EditMaskKeys.Name)]
        public string CreatorLoginMask
        {
            get { return creatorLoginMask; }
            set { creatorLoginMask = value; }
        }

        [FilterCategory]
        [DisplayText("Priority")]
        public ListSelector Priority
        {
            get { return priority; }
            set { priority = value; }
        }

        [FilterCategory]
        [DisplayText("Promotion name")]
        [EditMaskString(EditMaskKeys.FullTextWithAsterisksNoSpecialChars)]
        public string PromotionName
        {
            get { return promotionName; }
            set { promotionName = value; }
        }

        [FilterCategory]
        [DisplayText("Promotion type")]
        public ListSelector PromotionTypes
        {
            get { return promotionTypes; }
            set { promotionTypes = value; }
        }

        [FilterCategory]
        [DisplayText("Status")]
        public ListSelector Status
        {
            get { return status; }
            set { status = value; }
        }
        
        /// <summary>
        /// Text values go through PrepareString and selectors through PrepareGUIDArray, so unset
        /// fields still produce valid transport values. InitFilter runs only after these specific
        /// fields are set.
        /// </summary>
        public override object GetTransport()
        {
            var transport = new TPromotionsListFilter
            {
                creatorLoginMask = CreatorLoginMask.PrepareString(),
                priority = Priority.PrepareGUIDArray(),
                promotionName = PromotionName.PrepareString(),
                promotionTypes = PromotionTypes.PrepareGUIDArray(),
                status = Status.PrepareGUIDArray()
            };

            InitFilter(transport);

            return transport;
        }

        /// <summary>
        /// The strings repeat the property names, so renaming a property means updating them here
        /// too.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[] {"CreatorLoginMask", "PromotionTypes", "PromotionName", "Status", "Priority"};
        }
    }
}
