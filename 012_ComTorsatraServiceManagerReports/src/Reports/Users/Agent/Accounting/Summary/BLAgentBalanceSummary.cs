/*
 * Holds one row of a per-agent balance summary. The transport constructor wraps the transport's
 * agent in a BLAgentInfo, keeps the title, and converts five amounts to Money through TLConverter.
 * Read-only properties expose these values under display names, and GetOrderProperties sets the
 * column order. The constructors are protected, so only this class or a subclass can create rows.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Accounting.Summary
{
    using System;
    using Com.Torsatra.ServiceManager.BaseUI;
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Base;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
    using Com.Torsatra.ServiceManager.TransportLayer;

    [Serializable]
    [ClassVersion("1.3")]
    internal class BLAgentBalanceSummary : BLReportBase
    {
        /// <summary>
        /// Only the agent's Login is shown, through the Agent property.
        /// </summary>
        private readonly BLAgentInfo agent;
        private readonly string name;
        private readonly Money revenue;
        private readonly Money expense;
        private readonly Money total;
        private readonly Money openingBalance;
        private readonly Money closingBalance;

        protected BLAgentBalanceSummary(TAgentBalanceSummary transport, IServer server) :
            base(transport, server)
        {
            // A new BLAgentInfo is built for each row from transport.agent, using the same server.
            agent = new BLAgentInfo(transport.agent, server);
            name = transport.title;
            revenue = TLConverter.GetMoney(transport.periodRevenue);
            expense = TLConverter.GetMoney(transport.periodExpense);
            total = TLConverter.GetMoney(transport.totalTurnover);
            closingBalance = TLConverter.GetMoney(transport.closingBalance);
            openingBalance = TLConverter.GetMoney(transport.openingBalance);
        }

        /// <summary>
        /// Leaves every field at its default, including a null agent that the Agent getter
        /// dereferences.
        /// </summary>
        protected BLAgentBalanceSummary()
        {
        }

        [CommonCategory]
        [DisplayText("Agent")]
        public string Agent
        {
            get { return this.agent.Login; }
        }

        /// <summary>
        /// The transport's title is shown under the heading Operation type, even though the
        /// property is called Name.
        /// </summary>
        [CommonCategory]
        [DisplayText("Operation type")]
        public string Name
        {
            get { return this.name; }
        }

        [CommonCategory]
        [DisplayText("Period revenue")]
        public Money Revenue
        {
            get { return this.revenue; }
        }

        [CommonCategory]
        [DisplayText("Period expense")]
        public Money Expense
        {
            get { return this.expense; }
        }

        [CommonCategory]
        [DisplayText("Total turnover")]
        public Money Total
        {
            get { return this.total; }
        }

        [CommonCategory]
        [DisplayText("Opening balance")]
        public Money OpeningBalance
        {
            get { return this.openingBalance; }
        }

        [CommonCategory]
        [DisplayText("Closing balance")]
        public Money ClosingBalance
        {
            get { return this.closingBalance; }
        }

        public override string GetCaption()
        {
            return "Summary";
        }

        public override string[] GetOrderProperties()
        {
            // Opening balance comes before revenue and expense, and closing balance comes last.
            // This differs from the field order, because the columns are ordered only by this
            // list.
            return new[]
                   {
                       nameof(Agent),
                       nameof(Name),
                       nameof(OpeningBalance),
                       nameof(Revenue),
                       nameof(Expense),
                       nameof(Total),
                       nameof(ClosingBalance)
                   };
        }
    }
}
