/*
 * Drives the revenue payment for one or more agents on top of the shared payment logic, which
 * receives the agent user type from the session cache. Save sends the chosen agents in one
 * asynchronous call, together with the comment, template and sub-agent option taken from the bean.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Referring.Payment;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.AgentsPayments
{
    internal class MakeAgentPaymentActionLogic : BaseMakePaymentActionLogic
    {
        public MakeAgentPaymentActionLogic(IDictionary<BLBaseGUID, string> agents, IServer server)
            : base(agents, SessionDataCache.Instance[server].Constants.UserTypes.Agent, server)
        {
        }

        /// <summary>
        /// Single-agent form: it wraps the pair in a one-entry dictionary so that both entry points
        /// share the same path.
        /// </summary>
        public MakeAgentPaymentActionLogic(BLBaseGUID agentId, string agentLogin, IServer server)
            : this(new Dictionary<BLBaseGUID, string> { { agentId, agentLogin } }, server)
        {
        }

        protected override void Save()
        {
            BLAgentPaymentRequest request = new BLAgentPaymentRequest(users.Keys, bean.Comment, bean.TemplateId, bean.IncludeAllSubAgents);

            // Returns before the server answers; PaymentCompleted from the base logic handles the
            // reply.
            SimplifiedServiceCall.AsyncCall(
                MethodIdCM.MAKE_PAYMENT_FOR_AGENTS,
                server,
                new object[] { request.CreateTransport() },
                new[] { typeof(BLAgentPayment), typeof(BLAgentPaymentForAgent) },
                PaymentCompleted);
        }
    }
}
