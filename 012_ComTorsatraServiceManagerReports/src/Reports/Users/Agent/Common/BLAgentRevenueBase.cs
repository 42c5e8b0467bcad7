/*
 * Base for agent revenue rows. It adds the campaign and balance of the transport record to what
 * BLRevenueBase reads.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Common
{
    abstract class BLAgentRevenueBase : BLRevenueBase
    {
        protected readonly BLAgentCampaign campaign;
        protected readonly Money balance;

        protected BLAgentRevenueBase(TAbstractAgentRevenue transport, IServer server) : base(transport, server)
        {
            campaign = new BLAgentCampaign(transport.campaign, server);
            balance = TLConverter.GetMoney(transport.balance, false);
        }

        /// <summary>
        /// The parameterless constructor leaves campaign and balance at their default values.
        /// </summary>
        protected BLAgentRevenueBase()
        {
        }
    }
}
