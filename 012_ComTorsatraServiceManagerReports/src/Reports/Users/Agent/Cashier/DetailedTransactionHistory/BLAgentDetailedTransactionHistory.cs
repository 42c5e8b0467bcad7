/*
 * Agent version of the detailed transaction history row. It adds an "Agent" column and sets the
 * column order, and leaves field conversion to the base constructor.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.DetailedTransactionHistory;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.DetailedTransactionHistory
{
    [Serializable]
    [ClassVersion("1.3")]
    internal class BLAgentDetailedTransactionHistory : BLDetailedTransactionHistory
    {
        protected BLAgentDetailedTransactionHistory(TDetailedTransactionHistory transport, IServer server)
            : base(transport, server)
        {
        }

        protected BLAgentDetailedTransactionHistory()
        {
        }

        [CommonCategory]
        [DisplayText("Agent")]
        public string UserLogin
        {
            get
            {
                // Computed on each read from the inherited User through UserHelper.GetLogin;
                // nothing is stored.
                return UserHelper.GetLogin(User);
            }
        }

        /// <summary>
        /// Apart from UserLogin, every listed name comes from the base row class, so these strings
        /// must match its property names.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[] 
            {
                "UserLogin",
                "Date",
                "InitialBalance",
                "CashAmount",
                "OperationType",
                "Details",
                "Initiator"
            };
        }
    }
}
