/*
 * Adjustment list filter that keeps every criterion of BLBaseAdjustmentFilter and only sets the
 * order in which its properties appear.
 */
using System;
using System.Runtime.Serialization;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Cashier.AffiliateRevenueAdjustments
{
    [Serializable]
    [Paging]
    [ClassVersion("1.2")]
    internal class BLAccAdjustmentFilter : BLBaseAdjustmentFilter
    {
        protected BLAccAdjustmentFilter(IServer server) : base(server)
        {
        }

        /// <summary>
        /// Serialization constructor needed because the class is marked Serializable; it defers
        /// entirely to the base.
        /// </summary>
        protected BLAccAdjustmentFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        protected BLAccAdjustmentFilter()
        {
        }

        /// <summary>
        /// Same list as BLAccAffAdjustmentFilter without AccountMask, so this filter offers no
        /// login mask.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                "ReportPeriodWithTime", "Wallets", "InitiatorFilters", "Amount"
            };
        }
    }
}
