/*
 * Represents one agent revenue payment row. The constructor converts the transport's date, agent,
 * revenue amounts and start date through TLConverter, and copies the counts, the comment and the
 * agent's network as they are. Read-only properties expose these values under display attributes,
 * and two of them are tied to feature keys. StartDate and ContextId carry no display attributes,
 * and ContextId gives the agent's Guid for INewContextObject.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.AgentsPayments
{
    using System;
    using Com.Torsatra.ServiceManager.BaseUI;
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Base;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
    using Com.Torsatra.ServiceManager.Reports.Registrators;
    using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
    using Com.Torsatra.ServiceManager.TransportLayer;

    [ClassVersion("1.11")]
    internal class BLAgentPayment : BLReportBase, INewContextObject
    {
        /// <summary>
        /// Every field is set once by the transport constructor and left at its default by the
        /// parameterless constructor.
        /// </summary>
        private readonly DateTime date;
        private readonly DateTime? startDate;
        private readonly BLAgentInfo agent;
        /// <summary>
        /// The referred player and agent counts are copied as long values with no conversion.
        /// </summary>
        private readonly long referredPlayers;
        private readonly long referredAgents;
        private readonly Money revenuePlayers;
        private readonly Money revenueAgents;
        private readonly Money totalRevenue;
        private readonly string network;
        private readonly string comment;
        private readonly Money revenueFromPlayersDeposits;

        protected BLAgentPayment(TAgentRevenuePayment obj, IServer server) :
            base(obj, server)
        {
            date = TLConverter.GetDateTime(obj.date);
            // The agent goes through TLConverter.GetAgentInfo, while the network below is read
            // straight from the raw obj.agent, so obj.agent must not be null.
            agent = TLConverter.GetAgentInfo(obj.agent, server);
            referredPlayers = obj.referredPlayers;
            referredAgents = obj.referredAgents;
            revenuePlayers = TLConverter.GetMoney(obj.revenueFromPlayers);
            revenueFromPlayersDeposits = TLConverter.GetMoney(obj.revenueFromPlayersDeposits);
            revenueAgents = TLConverter.GetMoney(obj.revenueFromAgents);
            totalRevenue = TLConverter.GetMoney(obj.totalRevenue);
            network = obj.agent.network;
            // Stored as a nullable DateTime, unlike date.
            startDate = TLConverter.GetDateTime(obj.startDate);
            comment = obj.comment;
        }

        protected BLAgentPayment()
        {
        }

        [CommonCategory]
        [DisplayText("Agent")]
        [ShowLinkButton]
        public AgentExplorerLink AgentLogin
        {
            // A new AgentExplorerLink is made on every read, and ShowLinkButton marks this column
            // for a link button.
            get { return new AgentExplorerLink(agent); }
        }

        [CommonCategory]
        [DisplayText("Date")]
        [DisplayFormatString("G")]
        public DateTime Date
        {
            get { return date; }
        }

        [CommonCategory]
        [DisplayText("Referred players")]
        public long ReferredPlayers
        {
            get { return referredPlayers; }
        }

        [CommonCategory]
        [DisplayText("Referred agents")]
        public long ReferredAgents
        {
            get { return referredAgents; }
        }

        [CommonCategory]
        [DisplayText("Revenue from players games")]
        public Money RevenuePlayers
        {
            get { return revenuePlayers; }
        }

        [CommonCategory]
        [DisplayText("Revenue from players deposits")]
        [Feature(FeatureKeys.PPA_PROGRAM)]
        public Money RevenueFromPlayersDeposits
        {
            get { return revenueFromPlayersDeposits; }
        }

        [CommonCategory]
        [DisplayText("Revenue from agents")]
        public Money RevenueAgents
        {
            get { return revenueAgents; }
        }

        [CommonCategory]
        [DisplayText("Total revenue")]
        public Money TotalRevenue
        {
            get { return totalRevenue; }
        }

        [CommonCategory]
        [DisplayText("Face")]
        [Feature(FeatureKeys.FACES_ADMINS)]
        public string Network
        {
            get { return network; }
        }

        [MemoString]
        [CommonCategory]
        [DisplayText("Comment")]
        public string Comment
        {
            get { return comment; }
        }

        public DateTime? StartDate => startDate;

        /// <summary>
        /// This getter dereferences agent, so it needs an instance built by the transport
        /// constructor.
        /// </summary>
        public BLGUID ContextId => agent.Guid;

        public override string GetCaption()
        {
            return "Agent Revenue Payments";
        }

        public override string[] GetOrderProperties()
        {
            // RevenueFromPlayersDeposits is listed before RevenuePlayers although it is declared
            // after it, and neither StartDate nor ContextId appears in the list.
            return new[]
                       {
                           nameof(AgentLogin),
                           nameof(Date),
                           nameof(ReferredPlayers),
                           nameof(ReferredAgents),
                           nameof(RevenueFromPlayersDeposits),
                           nameof(RevenuePlayers),
                           nameof(RevenueAgents),
                           nameof(TotalRevenue),
                           nameof(Comment),
                           nameof(Network),
                       };
        }
    }
}
