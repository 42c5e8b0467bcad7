/*
 * View model for adjusting one user's unpaid revenue, filled entirely from a
 * BaseRevenueAdjustmentService when Load is called. The wallet to adjust is always the one that
 * holds that revenue.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Ajustments;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using CSharpFunctionalExtensions;
using DateTime = System.DateTime;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RevenueAjustments
{
    internal class RevenueAdjustmentViewModel : BaseAdjustmentViewModel, ILoadViewModel
    {
        private readonly BaseRevenueAdjustmentService revenueAdjustmentService;

        public RevenueAdjustmentViewModel(BaseRevenueAdjustmentService revenueAdjustmentService) : base(revenueAdjustmentService)
        {
            this.revenueAdjustmentService = revenueAdjustmentService;
        }

        /// <summary>
        /// Shows the login as the entity, switches the view to single-user mode, and takes the
        /// balance, the currency regex and the currency code from the service.
        /// </summary>
        public void Load()
        {
            EntityName = revenueAdjustmentService.UserLogin;
            SingleUserVisible = true;

            SetBalance(revenueAdjustmentService.NetRevenue);

            CurrencyMask = revenueAdjustmentService.CurrencyMask.RegExpMask;
            CurrencyCode = revenueAdjustmentService.CurrencyCode;
        }

        /// <summary>
        /// There is no wallet choice here: the revenue's own wallet is returned, which matches the
        /// currency code that Load displayed.
        /// </summary>
        protected override BLBaseGUID GetSelectedWallet()
        {
            return revenueAdjustmentService.NetRevenue.Wallet;
        }

        public override string BalanceText => "Unpaid revenue";
        public override string Caption => Resources.DIALOG_CAPTION_ADJUST_REVENUE;

        public override string OperationCaption => "Adjust unpaid revenue for";
    }
}
