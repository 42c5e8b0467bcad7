/*
 * Supplies the view model for a revenue adjustment on one affiliate. The affiliate and net revenue
 * are stored at construction, and the server goes to the base class. CreateViewModel joins them
 * into a RevenueAdjustmentViewModel backed by an AffiliateRevenueAdjustmentService.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Ajustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Ajustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RevenueAjustments;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Cashier.AffiliateRevenueAdjustments
{
    internal class AffiliateRevenueAdjustmentActionLogic : BaseAdjustmentActionLogic
    {
        private readonly BLWebmaster webmaster;
        private readonly Money netRevenue;

        public AffiliateRevenueAdjustmentActionLogic(BLWebmaster webmaster, Money netRevenue, IServer server)
            : base(server)
        {
            this.webmaster = webmaster;
            this.netRevenue = netRevenue;
        }

        /// <summary>
        /// A fresh service is built on every call, always from the affiliate and amount fixed in
        /// the constructor; `server` is the member kept by the base class.
        /// </summary>
        protected override BaseAdjustmentViewModel CreateViewModel()
        {
            return new RevenueAdjustmentViewModel(new AffiliateRevenueAdjustmentService(webmaster, netRevenue, server));
        }
    }
}
