/*
 * Specializes the shared transfer form for agent-to-agent transfers by setting the referred-side
 * captions and hiding the includes info.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.TransfersToAgents
{
    using System;

    internal class TransferToAgentForm : TransferForm
    {
        private const string REFERRED_AGENT = "Referred Agent:";
        private const string REFERRED_AGENTS_BALANCE = "Referred Agent's Balance:";
        private const string REFERRED_AGENTS_CURRENCY_CODE_BALANCE = "Referred Agent's {0} Balance:";

        public TransferToAgentForm(TransferBean bean)
            : base(bean)
        {
            this.SetReferredUserText(REFERRED_AGENT);
            SetReferredUserBalanceText(REFERRED_AGENTS_BALANCE);
            HideIncludesInfo();
        }

        /// <summary>
        /// Builds the balance caption: currency "EUR" gives "Referred Agent's EUR Balance:", while
        /// a null or empty code falls back to the generic caption.
        /// </summary>
        protected override string GetReferredUserBalanceText(string currencyCode)
        {
            if (!String.IsNullOrEmpty(currencyCode))
            {
                return String.Format(REFERRED_AGENTS_CURRENCY_CODE_BALANCE, currencyCode);
            }

            return REFERRED_AGENTS_BALANCE;
        }
    }
}
