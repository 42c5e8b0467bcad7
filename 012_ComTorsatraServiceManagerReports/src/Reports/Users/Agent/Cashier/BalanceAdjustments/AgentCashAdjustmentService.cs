/*
 * Supplies agent-specific data access to the shared user adjustment service: it loads an agent's
 * balance in a wallet, lists the agent's cash wallets and saves a cash adjustment. Each of these
 * goes through an AgentCashierRepository made once per instance. The base is given a one-entry
 * dictionary of the agent's Guid and login, and GetUserIds supplies the target ids that the
 * balance and save calls send.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Cashouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Ajustments;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.BalanceAdjustments
{
    internal class AgentCashAdjustmentService : BaseUserAdjustmentService
    {
        private readonly AgentCashierRepository agentCashierRepository;

        public AgentCashAdjustmentService(BLAgentInfo agent, IServer server) : base(GetAgent(agent), server)
        {
            agentCashierRepository = new AgentCashierRepository(server);
        }

        private static IDictionary<BLBaseGUID, string> GetAgent(BLAgentInfo agent)
        {
            // The indexer initializer sets the single key, which gives the base its user map.
            return new Dictionary<BLBaseGUID, string> { [agent.Guid] = agent.Login };
        }

        public override async Task<CallResult<Money?>> LoadUserBalanceWallets(BLBaseGUID walletId)
        {
            AsyncCallEventArgs eventArgs = await agentCashierRepository.LoadUserBalance(walletId, GetUserIds());
            Money? amount = null;

            // When the call fails, amount stays null and the result carries IsLoaded false. When
            // it succeeds, First takes the first returned balance and throws if none came back.
            if (eventArgs.IsLoaded)
            {
                BLAgentBalance agentBalance = eventArgs.Objects.Cast<BLAgentBalance>().First();
                amount = agentBalance.Balance;
            }

            return new CallResult<Money?>(eventArgs.IsLoaded, amount);
        }

        protected override Task<AsyncCallEventArgs> LoadUserCashWallets(BLBaseGUID userId)
        {
            return agentCashierRepository.LoadUserCashWallets(userId);
        }

        protected override WalletAttributes WalletAttributes
        {
            // Builds a new set on every read, holding only the External attribute.
            get
            {
                var attributes = new[] { WalletAttribute.External };
                return new WalletAttributes(attributes);
            }
        }

        protected override Task<AsyncCallEventArgs> GetSaveTask(Money amount, string comment)
        {
            // Returns the repository task without awaiting it, so the caller decides when to await
            // the save.
            BLSetAgentBalanceAdjustmentArgs args = new BLSetAgentBalanceAdjustmentArgs(amount, comment, GetUserIds());
            return agentCashierRepository.SetCashAdjustment(args);
        }
    }
}
