/*
 * Extends the agent balance row with the agent's login name and puts that login first among the
 * columns. The TAccUserBalance it receives is handed to the base constructor as its
 * TAccBalanceRow, so one transport feeds both levels.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Accounting.AgentsNestedBalance
{
    using Com.Torsatra.ServiceManager.BaseUI;
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.TransportLayer;
    using System;

    [Serializable]
    [ClassVersion("1.3")]
    internal class BLAgentsNestedBalanceForAgent : BLAgentsNestedBalance
    {
        private readonly string loginName;

        public BLAgentsNestedBalanceForAgent(TAccUserBalance transport, IServer server)
            : base(transport, server)
        {
            // The base constructor has already read every inherited field from the same transport
            // before this assignment runs.
            loginName = transport.loginName;
        }

        protected BLAgentsNestedBalanceForAgent()
        {
        }

        [CommonCategory]
        [DisplayText("Agent")]
        public string LoginName
        {
            get { return loginName; }
        }

        public override string[] GetOrderProperties()
        {
            // This list holds the base's seven columns with LoginName added first. It replaces the
            // base list entirely, so a column added to the base class must also be added here.
            return new[]
                   {
                       nameof(LoginName),
                       nameof(Balance),
                       nameof(OperationType),
                       nameof(OpeningBalance),
                       nameof(PeriodRevenue),
                       nameof(PeriodExpense),
                       nameof(TotalTurnover),
                       nameof(ClosingBalance)
                   };
        }
    }
}
