/*
 * Base for services that adjust a user's unpaid net revenue. It keeps the login, user id and
 * revenue amount, chooses the currency mask from client settings, and resolves the currency code
 * from the revenue's wallet through the session data.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Config.Settings;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Ajustments;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RevenueAjustments
{
    internal abstract class BaseRevenueAdjustmentService : BaseAdjustmentService
    {
        private Money netRevenue;
        private readonly string userLogin;
        protected readonly BLBaseGUID userId;

        protected BaseRevenueAdjustmentService(string userLogin, BLBaseGUID userId, Money netRevenue, IServer server)
            : base(server)
        {
            this.netRevenue = netRevenue;
            this.userLogin = userLogin;
            this.userId = userId;

            var isShowAllDecimals = ClientSettingsConfig.Instance.IsShowAllDecimals;
            // When all decimals are shown, the signed four-decimal currency mask is used;
            // otherwise the standard signed mask applies.
            currencyMask = isShowAllDecimals ? LocalValidityMasks.Currency4Signed : LocalValidityMasks.CurrencySigned;
        }

        public string UserLogin => userLogin;

        private BLBaseGUID WalletId => netRevenue.Wallet;

        public Money NetRevenue => netRevenue;

        public string CurrencyCode => sessionData.GetWalletCurrencyCode(WalletId);
    }
}
