/*
 * Runs the agent side of the shared cashout approval dialog, either for an existing cashout
 * request or for a compulsory cashout started from an agent. Its load overrides fill the bean with
 * the agent's visible cash wallets, the available cashout means and the balance of the chosen
 * wallet. Its Cashout and CompulsoryCashout overrides send the outcome. Every server call goes
 * through SimplifiedServiceCall, and the stored request, when there is one, ties the payment means
 * viewer and the approval to that request.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Cashouts
{
    internal class AgentCashoutApproveActionLogic : BaseCashoutApproveActionLogic
    {
        private readonly BLNewAgentCashoutRequest cashoutRequest;

        /// <summary>
        /// Agent form, used for a compulsory cashout: there is no request, so cashoutRequest stays
        /// null. The agent's status is cast to BLBaseGUID, which throws if it holds another type.
        /// </summary>
        public AgentCashoutApproveActionLogic(BLAgentInfo agentInfo, string viewPaymentMeansPermission, IServer server)
            : base(
                GetSessionData(server).Constants.UserTypes.Agent,
                agentInfo.Guid,
                agentInfo.Login,
                agentInfo.FullName,
                (BLBaseGUID)agentInfo.Status.Selected,
                server,
                null)
        {
            // Both constructors enable the payment means viewer only if the named permission
            // passes, and both hook ViewPaymentMeans as its callback.
            bean.ViewPaymentMeansEnabled = PermissionsUtils.Check(viewPaymentMeansPermission, server);
            bean.ViewPaymentMeans = ViewPaymentMeans;
        }

        /// <summary>
        /// Request form: prefills the user, pending amount, comment, payment system and means from
        /// the existing request.
        /// </summary>
        public AgentCashoutApproveActionLogic(BLNewAgentCashoutRequest cashoutRequest, string viewPaymentMeansPermission, IServer server)
            : base(cashoutRequest.User, cashoutRequest.PendingAmount, cashoutRequest.Comment, server, null)
        {
            this.cashoutRequest = cashoutRequest;
            bean.PaymentSystemId = cashoutRequest.PaymentSystem;
            bean.PaymentMeansId = cashoutRequest.PaymentMeans;
            bean.ViewPaymentMeansEnabled = PermissionsUtils.Check(viewPaymentMeansPermission, server);
            bean.ViewPaymentMeans = ViewPaymentMeans;
        }

        private static BLSessionData GetSessionData(IServer server)
        {
            return SessionDataCache.Instance[server];
        }

        protected override async Task LoadUserWallets()
        {
            // Sends userId as is, whereas LoadMeans converts it with PrepareGuid and LoadBalance
            // wraps it in a GUID array; each call takes its own form.
            AsyncCallEventArgs eventArgs = await SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.GET_AGENT_VISIBLE_CASH_WALLETS,
                server,
                userId);

            UserWalletsLoadingCompleted(eventArgs);
        }

        protected override async Task LoadMeans()
        {
            AsyncCallEventArgs eventArgs = await SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.GET_AVAILABLE_CASHOUT_MEANS_FOR_AGENT,
                server,
                TLConverter.PrepareGuid(userId));

            // Awaited because the means completion handler is itself asynchronous, unlike the
            // wallet and balance handlers.
            await UserMeansLoadingCompleted(eventArgs);
        }

        protected override async Task LoadBalance()
        {
            AsyncCallEventArgs eventArgs = await SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.GET_AGENTS_BALANCES,
                server,
                walletId,
                TLConverter.PrepareGUIDArray(userId));

            BalanceLoadingCompleted(eventArgs);
        }

        private void BalanceLoadingCompleted(AsyncCallEventArgs eventArgs)
        {
            if (eventArgs.IsLoaded)
            {
                // On success, the first returned balance becomes the available cash balance, and
                // First throws if the list is empty. On failure, the bean keeps its previous
                // value. In both cases OnBalanceLoadingCompleted reports whether loading worked.
                BLAgentBalance agentBalance = eventArgs.Objects.Cast<BLAgentBalance>().First();
                bean.AvailableCashBalance = agentBalance.Balance;
            }

            OnBalanceLoadingCompleted(eventArgs.IsLoaded);
        }

        private void ViewPaymentMeans(BLPlayerCashoutMean cashoutMean)
        {
            PaymentMeansRepository repository = new PaymentMeansRepository(server);
            // The means type comes from the session's payment system entry for this means.
            var paymentMeansType = GetSessionData(server).PaymentSystems[cashoutMean.PaymentSystemId].PaymentMeansType;
            // Null for a compulsory cashout, so the viewer then opens with no request id.
            var cashOutRequestId = cashoutRequest?.Guid;

            var action = new OpenPaymentMeansActionLogic(repository, paymentMeansType, cashoutMean.Guid, true, server);
            action.CallForCashoutRequest(cashOutRequestId);
        }

        protected override void Cashout(ICollection<BLPlayerCashoutMean> means, ICollection<BLDepositForCashout> deposits)
        {
            // The bean's rolled-back amount is wrapped as Money in the current wallet before it is
            // sent with the request.
            Money rolledBack = new Money(bean.RolledBack, walletId, false);

            BLSetCashoutRequestApproveForAgentArgs handler = new BLSetCashoutRequestApproveForAgentArgs(bean.AdminComment, means, deposits, cashoutRequest, rolledBack, bean.CommentToUser);

            SimplifiedServiceCall.AsyncCall(
                MethodIdCM.SET_CASHOUT_REQUEST_APPROVE_FOR_AGENT,
                server,
                new object[] { handler.CreateTransport() },
                SavingDataCompleted);
        }

        protected override void CompulsoryCashout(ICollection<BLPlayerCashoutMean> means, ICollection<BLDepositForCashout> deposits)
        {
            // Unlike Cashout, this names the agent by userId and uses the bean's cashout amount
            // instead of an existing request.
            BLSetAgentCompulsoryCashoutArgs handler =
                new BLSetAgentCompulsoryCashoutArgs(
                    bean.CashoutAmount,
                    bean.AdminComment,
                    means,
                    deposits,
                    userId,
                    bean.CommentToUser);

            SimplifiedServiceCall.AsyncCall(
                MethodIdCM.SET_AGENT_COMPULSORY_CASHOUT,
                server,
                new object[] { handler.CreateTransport() },
                SavingDataCompleted);
        }
    }
}
