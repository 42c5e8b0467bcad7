/*
 * Saves a revenue adjustment for an affiliate by sending the save step of
 * BaseRevenueAdjustmentService to AffiliateCashierRepository. The base class receives the
 * affiliate's account, Guid and net revenue, and calls GetSaveTask when it needs to store an
 * amount and comment.
 */
using System.Threading.Tasks;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RevenueAjustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Cashier.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Cashier.AffiliateRevenueAdjustments
{
    internal class AffiliateRevenueAdjustmentService : BaseRevenueAdjustmentService
    {
        private readonly AffiliateCashierRepository affiliateCashierRepository;
        
        public AffiliateRevenueAdjustmentService(BLWebmaster affiliate, Money netRevenue, IServer server)
            : base(affiliate.Account, affiliate.Guid, netRevenue, server)
        {
            // The repository uses the same server as the base service, so the save goes to the
            // server this service was built for.
            this.affiliateCashierRepository = new AffiliateCashierRepository(server);
        }
        
        /// <summary>
        /// Returns the pending call without awaiting it; `userId` is held by the base class.
        /// </summary>
        protected override Task<AsyncCallEventArgs> GetSaveTask(Money amount, string comment)
        {
            return affiliateCashierRepository.SetRevenueAdjustment(this.userId, amount, comment);
        }
    }
}
