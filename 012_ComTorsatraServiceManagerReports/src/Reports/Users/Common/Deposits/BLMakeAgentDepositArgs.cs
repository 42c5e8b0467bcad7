/*
 * Carries the arguments of an agent deposit and converts them into TMakeAgentDepositArgs, passing
 * every GUID through TLConverter.PrepareGuid and both strings through PrepareString.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Deposits
{
    public class BLMakeAgentDepositArgs : ITransportable<TMakeAgentDepositArgs>
    {
        public string ReferenceNumber { get; set; }

        public string Note { get; set; }

        public BLBaseGUID PaymentMeans { get; set; }

        public BLBaseGUID Agent { get; set; }

        /// <summary>
        /// Holds the payment system id; AgentDepositRepository fills it from its paymentSystemId
        /// argument.
        /// </summary>
        public BLBaseGUID Type { get; set; }

        public BLBaseGUID WalletId { get; set; }

        public CurrencyMoney Amount { get; set; }

        public TMakeAgentDepositArgs CreateTransport()
        {
            // Amount is the only member not passed through TLConverter; it converts itself with
            // its own CreateTransport.
            return new TMakeAgentDepositArgs
            {
                amount = Amount.CreateTransport(),
                wallet = TLConverter.PrepareGuid(WalletId),
                type = TLConverter.PrepareGuid(Type),
                agentGuid = TLConverter.PrepareGuid(Agent),
                paymentMeansGuid = TLConverter.PrepareGuid(PaymentMeans),
                note = TLConverter.PrepareString(Note),
                referenceNumber = TLConverter.PrepareString(ReferenceNumber)
            };
        }
    }
}
