/*
 * Drives the player cashout dialog through a bean it shares with the base class. It can start from
 * a player or from an existing cashout request, and it fills the bean from whichever it gets.
 * Loading runs through async server calls: wallets, means for either the request or the player,
 * then the balance. After the balance come the optional tax info and then the cashout limits, and
 * only after those is OnBalanceLoadingCompleted raised. The taxInfo field is shared between the
 * tax load and CalculateTax, which the bean also calls when the amount changes. A submit sends
 * either an approve for the request or a compulsory cashout for the player.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CashoutLimits;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Cashouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts
{
    internal class CashoutApproveActionLogic : BaseCashoutApproveActionLogic
    {
        /// <summary>
        /// Built in each constructor for the given server, and used only to read the limits state
        /// after a balance load.
        /// </summary>
        private CashoutLimitsRepository cashoutLimitsRepository;

        private readonly BLNewPlayerCashoutRequest cashoutRequest;
        /// <summary>
        /// Stays null until a tax load succeeds; while it is null, CalculateTax leaves bean.Tax
        /// unchanged.
        /// </summary>
        private BLPlayerCashoutTaxInfo taxInfo;

        /// <summary>
        /// Starts from a player with no request, so cashoutRequest stays null. Means loading for
        /// the Cashout operation reads cashoutRequest.Guid, so it needs the other constructor.
        /// </summary>
        public CashoutApproveActionLogic(
            BLPlayer player,
            string viewPaymentMeansPermission,
            IServer server) : base(
                SessionDataCache.Instance[server].Constants.UserTypes.Player,
                (BLBaseGUID)player.Guid,
                player.Account,
                player.FullName,
                player.Status,
                server,
                player.Attributes)
        {
            cashoutLimitsRepository = new CashoutLimitsRepository(server);

            bean.ViewPaymentMeansEnabled = PermissionsUtils.Check(viewPaymentMeansPermission, server);
            bean.ViewPaymentMeans = ViewPaymentMeans;
            bean.CalculateTax = CalculateTax;
        }

        /// <summary>
        /// Pre-fills the payment system, payment means and already-paid tax from the request, and
        /// passes the request's pending amount and comment to the base.
        /// </summary>
        public CashoutApproveActionLogic(
            BLNewPlayerCashoutRequest cashoutRequest,
            string viewPaymentMeansPermission,
            IServer server) : base(
                cashoutRequest.User,
                cashoutRequest.PendingAmount,
                cashoutRequest.Comment,
                server,
                GetPlayerAttributes(cashoutRequest.User))
        {
            cashoutLimitsRepository = new CashoutLimitsRepository(server);

            this.cashoutRequest = cashoutRequest;

            bean.PaymentSystemId = cashoutRequest.PaymentSystem;
            bean.PaymentMeansId = cashoutRequest.PaymentMeans;
            bean.PaidTax = cashoutRequest.TaxAmount;

            bean.ViewPaymentMeansEnabled = PermissionsUtils.Check(viewPaymentMeansPermission, server);
            bean.ViewPaymentMeans = ViewPaymentMeans;
            bean.CalculateTax = CalculateTax;
        }

        /// <summary>
        /// Users that are not BLPlayer, such as agents, yield null attributes.
        /// </summary>
        private static IReadOnlyList<PlayerAttribute> GetPlayerAttributes(BLUser user)
        {
            if (user is BLPlayer player)
                return player.Attributes;

            return null;
        }

        protected override async Task LoadUserWallets()
        {
            UserWalletsLoadingCompleted(
                await SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.GET_PLAYER_VISIBLE_EXTERNAL_WALLETS,
                server,
                userId));
        }

        protected override async Task LoadMeans()
        {
            // Means for a Cashout are scoped to the request, which needs cashoutRequest; any other
            // operation type asks for every cashout means available to the player.
            if (bean.OperationType == CashoutBean.CashoutOperationType.Cashout)
            {
                await LoadMeansForCashoutRequest();
            }
            else
            {
                await LoadMeansForPlayer();
            }
        }

        private async Task LoadMeansForPlayer()
        {
            AsyncCallEventArgs eventArgs = await SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.GET_AVAILABLE_CASHOUT_MEANS_FOR_PLAYER, server, TLConverter.PrepareGuid(userId));

            await UserMeansLoadingCompleted(eventArgs);
        }

        private async Task LoadMeansForCashoutRequest()
        {
            AsyncCallEventArgs eventArgs = await SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.GET_AVAILABLE_CASHOUT_MEANS_FOR_CASHOUT_REQUEST, server, TLConverter.PrepareGuid(userId), TLConverter.PrepareGuid(cashoutRequest.Guid));

            await UserMeansLoadingCompleted(eventArgs);
        }

        protected override async Task LoadBalance()
        {
            // Balances are requested for a one-element id array, so First() picks this player's
            // entry.
            AsyncCallEventArgs eventArgs = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_PLAYERS_BALANCES,
                server, new object[] { walletId, TLConverter.PrepareGUIDArray(userId) });

            await BalanceLoadingCompleted(eventArgs);
        }

        private async Task BalanceLoadingCompleted(AsyncCallEventArgs eventArgs)
        {
            if (eventArgs.IsLoaded)
            {
                BLPlayerBalance balance = eventArgs.Objects.Cast<BLPlayerBalance>().First();

                bean.AvailableCashBalance = balance.AvailableCashBalance;

                // Tax is loaded only if the bean already has tax enabled. TaxLoadingCompleted then
                // replaces that flag with the server's value.
                if (bean.TaxEnabled)
                    await LoadTax();
            }

            // Limits load even when the balance call failed. The completion event comes last, so
            // its handlers see the balance, tax and limits already set.
            await LoadCashoutLimitsState();

            OnBalanceLoadingCompleted(eventArgs.IsLoaded);
        }

        private async Task LoadCashoutLimitsState()
        {
            CallResult<CashoutLimitsState> stateResult = await cashoutLimitsRepository.GetCashoutLimitsState(
                userId, bean.SelectedWalletType);

            // A failed call or a null value keeps whatever limits state the bean already had.
            if (stateResult.IsLoaded && stateResult.Value != null)
                bean.CashoutLimitsState = stateResult.Value;
        }

        private async Task LoadTax()
        {
            TaxLoadingCompleted(
                await SimplifiedServiceCall.AsyncCallTask(
                    MethodIdCM.GET_PLAYER_CASHOUT_TAX_INFO, server, userId, walletId));
        }

        private void TaxLoadingCompleted(AsyncCallEventArgs eventArgs)
        {
            bool isLoaded = eventArgs.IsLoaded;

            if (isLoaded)
            {
                taxInfo = eventArgs.Objects.Cast<BLPlayerCashoutTaxInfo>().First();
                bean.TaxEnabled = taxInfo.TaxEnabled;

                // The amount may have been entered before the tax info arrived, so the tax is
                // recomputed at once for it.
                CalculateTax(bean.CashoutAmount);
            }

            // Raised with the success flag on failure too, so listeners always learn that the load
            // finished.
            bean.OnTaxLoaded?.Invoke(isLoaded);
        }

        /// <summary>
        /// Example: amount 1000, deposit benefit 400, year benefit 500, tax 13%. The taxable
        /// benefit is 600; 1000 &gt; 500 and 600 &gt; 0, so tax = 600 × 13 × 0.01 = 78. An amount
        /// of 450 is at or below 500, so the tax becomes zero.
        /// </summary>
        private void CalculateTax(Money unpaidCashout)
        {
            if (taxInfo == null || !bean.TaxEnabled)
                return;

            Money unpaidCashoutBenefit = unpaidCashout - taxInfo.CurrentDepositBenefit;

            if (unpaidCashout <= taxInfo.CurrentYearBenefit || unpaidCashoutBenefit <= Money.ZERO)
            {
                // Zero is built in the selected wallet type so its currency matches the other
                // amounts in the bean.
                bean.Tax = new Money(bean.SelectedWalletType);
                return;
            }

            bean.Tax = unpaidCashoutBenefit * taxInfo.TaxPercent * 0.01M;
        }

        private void ViewPaymentMeans(BLPlayerCashoutMean cashoutMean)
        {
            PaymentMeansRepository repository = new PaymentMeansRepository(server);

            BLBaseGUID paymentMeansType =
                SessionDataCache.Instance[server].PaymentSystems[cashoutMean.PaymentSystemId].PaymentMeansType;

            // Null-conditional because an instance built from a player has no request.
            BLBaseGUID cashoutRequestId = cashoutRequest?.Guid;
            new OpenPaymentMeansActionLogic(repository, paymentMeansType, cashoutMean.Guid, true, server).CallForCashoutRequest(cashoutRequestId);
        }

        protected override void Cashout(ICollection<BLPlayerCashoutMean> means, ICollection<BLDepositForCashout> deposits)
        {
            // Converts the bean's rolled-back value into money in the current wallet before it
            // goes into the approve args.
            Money rolledBack = new Money(bean.RolledBack, walletId, false);
            BLSetCashoutRequestApproveForPlayerArgs args =
                new BLSetCashoutRequestApproveForPlayerArgs(bean.AdminComment, means, deposits, cashoutRequest, rolledBack, bean.Tax, bean.CommentToUser);

            // The call does not block; its result goes to SavingDataCompleted.
            SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_CASHOUT_REQUEST_APPROVE_FOR_PLAYER,
                server, new object[] { args.CreateTransport() }, SavingDataCompleted);
        }

        protected override void CompulsoryCashout(ICollection<BLPlayerCashoutMean> means, ICollection<BLDepositForCashout> deposits)
        {
            Type[] loadTypes = { typeof(BLPlayerCashoutRequest), typeof(BLPlayerSummaryInfo), typeof(BLPlayerSummaryInfoForPlayer) };

            // Uses the bean's amount and the user id instead of a request, so this path does not
            // read cashoutRequest.
            BLSetPlayerCompulsoryCashoutArgs args =
                new BLSetPlayerCompulsoryCashoutArgs(bean.CashoutAmount, bean.AdminComment, means, deposits, userId, bean.CommentToUser);

            SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_PLAYER_COMPULSORY_CASHOUT, server, new object[] { args.CreateTransport() }, loadTypes, SavingDataCompleted);
        }
    }
}
