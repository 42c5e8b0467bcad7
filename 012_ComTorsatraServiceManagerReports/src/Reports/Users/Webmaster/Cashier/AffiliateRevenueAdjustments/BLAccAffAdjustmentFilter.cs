/*
 * Adjustment list filter that adds an affiliate login mask to the base criteria. The mask is kept
 * in a field, edited through AccountMask, and copied into the transport filter by InitFilter
 * before the base fills in its own fields.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Cashier.AffiliateRevenueAdjustments
{
    [Serializable]
    [Paging]
    [ClassVersion("1.6")]
    internal class BLAccAffAdjustmentFilter : BLBaseAdjustmentFilter
    {
        private string accountMask;

        protected BLAccAffAdjustmentFilter(IServer server) : base(server)
        {
        }

        protected BLAccAffAdjustmentFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        protected BLAccAffAdjustmentFilter()
        {
        }

        /// <summary>
        /// The cast needs baseFilter to be a TAdjustmentListFilter and throws InvalidCastException
        /// for any other type; a null mask is copied as null.
        /// </summary>
        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            ((TAdjustmentListFilter)baseFilter).userLoginMask = accountMask;
            return base.InitFilter(baseFilter);
        }

        /// <summary>
        /// Edited with the general login mask.
        /// </summary>
        [FilterCategory]
        [DisplayText("Affiliate")]
        [EditMaskString(EditMaskKeys.GEN_LOGIN_MASK)]
        public string AccountMask
        {
            get
            {
                return accountMask;
            }

            set
            {
                accountMask = value;
            }
        }
        
        /// <summary>
        /// AccountMask sits between Wallets and InitiatorFilters; the rest matches
        /// BLAccAdjustmentFilter.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                "ReportPeriodWithTime", "Wallets", "AccountMask", "InitiatorFilters", "Amount"   
            };
        }
    }
}
