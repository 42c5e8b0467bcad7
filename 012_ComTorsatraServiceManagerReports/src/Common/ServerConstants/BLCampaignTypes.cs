/*
 * Converts thirteen campaign types from the transport object into readonly BLBaseGUID fields with
 * matching getters, then offers two grouped views over them. SubAgentCampaignTypes returns the
 * four sub-agent types and AgentPlayerCampaignTypes returns the six agent types. The three
 * affiliate types (cost per acquisition, revenue share and sub affiliate) belong to neither group.
 * Both groups hold the very objects that the single getters return.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
  public class BLCampaignTypes
  {
    private readonly BLBaseGUID costPerAcquisition;
    private readonly BLBaseGUID revenueShare;
    private readonly BLBaseGUID subAffiliate;
    private readonly BLBaseGUID agentRevenueShareOnline;
    private readonly BLBaseGUID agentRevenueShareOffline;
    private readonly BLBaseGUID subAgentOnline;
    private readonly BLBaseGUID subAgentOffline;
    private readonly BLBaseGUID agentGrossRevenueOffline;
    private readonly BLBaseGUID agentGrossRevenueOnline;
    private readonly BLBaseGUID subAgentGrossOffline;
    private readonly BLBaseGUID subAgentGrossOnline;
    private readonly BLBaseGUID agentRevenuePerVipMember;
    private readonly BLBaseGUID agentPayPerAcquisition;

    public BLCampaignTypes(TCampaignTypes campaignTypes)
    {
      // The first three assignments read snake_case transport fields and the rest read camelCase
      // ones, so each transport name must be matched exactly.
      costPerAcquisition = new BLBaseGUID(0, campaignTypes.cost_per_acquisition);
      revenueShare = new BLBaseGUID(0, campaignTypes.revenue_share);
      subAffiliate = new BLBaseGUID(0, campaignTypes.sub_affiliate);

      // The transport field is spelled agentrevenueShareOnline, with a lower-case r.
      agentRevenueShareOnline = new BLBaseGUID(0, campaignTypes.agentrevenueShareOnline);
      agentRevenueShareOffline = new BLBaseGUID(0, campaignTypes.agentRevenueShareOffline);
      subAgentOnline = new BLBaseGUID(0, campaignTypes.subAgentOnline);
      subAgentOffline = new BLBaseGUID(0, campaignTypes.subAgentOffline);
      agentGrossRevenueOffline = new BLBaseGUID(0, campaignTypes.agentGrossRevenueOffline);
      agentGrossRevenueOnline = new BLBaseGUID(0, campaignTypes.agentGrossRevenueOnline);
      subAgentGrossOffline = new BLBaseGUID(0, campaignTypes.subAgentGrossOffline);
      subAgentGrossOnline = new BLBaseGUID(0, campaignTypes.subAgentGrossOnline);
      agentRevenuePerVipMember = new BLBaseGUID(0, campaignTypes.agentRevenuePerVipMember);
      agentPayPerAcquisition = new BLBaseGUID(0, campaignTypes.agentPayPerAcquisition);
    }

    public BLBaseGUID CostPerAcquisition
    {
      get { return costPerAcquisition; }
    }

    public BLBaseGUID RevenueShare
    {
      get { return revenueShare; }
    }

    public BLBaseGUID SubAffiliate
    {
      get { return subAffiliate; }
    }

    public BLBaseGUID SubAgentOnline
    {
      get { return subAgentOnline; }
    }

    public BLBaseGUID SubAgentOffline
    {
      get { return subAgentOffline; }
    }

    public BLBaseGUID AgentRevenueShareOnline
    {
      get { return agentRevenueShareOnline; }
    }

    public BLBaseGUID AgentRevenueShareOffline
    {
      get { return agentRevenueShareOffline; }
    }

    public BLBaseGUID AgentGrossRevenueOffline
    {
      get { return agentGrossRevenueOffline; }
    }

    public BLBaseGUID AgentGrossRevenueOnline
    {
      get { return agentGrossRevenueOnline; }
    }

    public BLBaseGUID SubAgentGrossOffline
    {
      get { return subAgentGrossOffline; }
    }

    public BLBaseGUID SubAgentGrossOnline
    {
      get { return subAgentGrossOnline; }
    }

    public BLBaseGUID AgentRevenuePerVipMember
    {
      get { return agentRevenuePerVipMember; }
    }

    public BLBaseGUID AgentPayPerAcquisition
    {
      get { return agentPayPerAcquisition; }
    }

    /// <summary>
    /// Builds a new array on each call, so two calls never return the same collection object. The
    /// array is fixed-size, so calling Add or Remove through ICollection throws
    /// NotSupportedException. Count is always 4.
    /// </summary>
    public ICollection<BLBaseGUID> SubAgentCampaignTypes
    {
      get { return new[] { subAgentOnline, subAgentOffline, subAgentGrossOffline, subAgentGrossOnline }; }
    }

    /// <summary>
    /// Like SubAgentCampaignTypes, this returns a fresh fixed-size array on every call, here
    /// holding six entries in the listed order.
    /// </summary>
    public ICollection<BLBaseGUID> AgentPlayerCampaignTypes
    {
      get
      {
        return new[]
        {
          agentPayPerAcquisition, agentRevenueShareOnline, agentRevenueShareOffline,
          agentGrossRevenueOffline, agentGrossRevenueOnline, agentRevenuePerVipMember
        };
      }
    }
  }
}
