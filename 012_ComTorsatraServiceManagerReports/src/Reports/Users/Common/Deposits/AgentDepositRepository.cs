/*
 * Agent version of the deposit repository: it supplies agent-specific method ids for loading
 * payment systems, visible cash wallets and payment means, and performs a manual agent deposit.
 * MakeDeposit packs its arguments into BLMakeAgentDepositArgs, converts them to transport form and
 * sends one MAKE_AGENT_DEPOSIT call that lists the deposit and agent summary types as expected
 * results.
 */
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Deposits;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.SummaryInfo;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Deposits
{
    class AgentDepositRepository : DepositRepository
    {
        public AgentDepositRepository(IServer server) : base(server) { }

        protected override MethodId GET_PAYMENT_SYSTEMS
        {
            get { return MethodIdCM.GET_PAYMENT_SYSTEMS_WITH_ALLOWED_MANUAL_DEPOSITS_FOR_AGENT; }
        }

        protected override MethodId GET_USER_WALLETS
        {
            get { return MethodIdCM.GET_AGENT_VISIBLE_CASH_WALLETS; }
        }

        protected override MethodId GET_USER_PAYMENT_MEANS
        {
            get { return MethodIdCM.LIST_PAYMENT_MEANS_FOR_AGENT_DEPOSIT; }
        }

        /// <summary>
        /// userId becomes the Agent field and paymentSystemId the Type field of the arguments.
        /// </summary>
        public override async Task<bool> MakeDeposit(BLBaseGUID userId, BLBaseGUID paymentSystemId, BLBaseGUID paymentMeansId, decimal amount, CurrencyCode currencyCode, BLBaseGUID walletId, string referenceNumber, string note)
        {
            var makeDepositArgs = new BLMakeAgentDepositArgs
            {
                Type = paymentSystemId,
                PaymentMeans = paymentMeansId,
                WalletId = walletId,
                Agent = userId,
                Amount = new CurrencyMoney(amount, currencyCode),
                Note = note,
                ReferenceNumber = referenceNumber
            };
            // Strings and GUIDs are normalised by TLConverter inside CreateTransport, not here.
            var transport = makeDepositArgs.CreateTransport();
            var res = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.MAKE_AGENT_DEPOSIT, server, new object[] { transport },
                    new[] { typeof(BLAgentDeposit), typeof(BLAgentSummaryInfo) }
                );
            // Only the loaded flag comes back; the deposit and summary objects in the response are
            // not returned, and a failed call gives false with no error detail.
            return res.IsLoaded;
        }
    }
}
