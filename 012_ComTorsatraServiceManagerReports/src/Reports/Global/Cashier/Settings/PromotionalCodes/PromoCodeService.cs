/*
 * Backs the promo-code editing flow: it owns a PromoCodeRepository, the agent and affiliate
 * campaign repositories and a PlayersFilterNavigationService, all built for the same server,
 * together with that server's cached constants. Loading a code unwraps the first returned object,
 * and saving forwards to the repository with the type given at construction. GetUserCampaigns
 * picks the campaign repository by user type and returns the campaigns as a guid-to-name map.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using BizLogic;
    using CommManagers;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
    using Users.Agent.Referring.Common;
    using Users.Webmaster.Referring.AffiliateCampaigns;

    internal class PromoCodeService
    {
        /// <summary>
        /// Passed to the repository as the return type on every save.
        /// </summary>
        private readonly Type type;

        private readonly AgentCampaignRepository agentCampaignRepository;

        private readonly AffiliateCampaignRepository affiliateCampaignRepository;

        private readonly BLConstants constants;

        public PromoCodeService(Type type, IServer server)
        {
            this.type = type;
            PromoCodeRepository = new PromoCodeRepository(server);
            agentCampaignRepository = new AgentCampaignRepository(server);
            affiliateCampaignRepository = new AffiliateCampaignRepository(server);
            // The constants are read once here, so later changes in the session cache are not seen
            // by this instance.
            constants = SessionDataCache.Instance[server].Constants;
            PlayersFilterNavigationService = new PlayersFilterNavigationService(server);
        }

        public PlayersFilterNavigationService PlayersFilterNavigationService { get; }

        public PromoCodeRepository PromoCodeRepository { get; }

        public async Task<CallResult<BLPromoCode>> GetPromoCode(BLBaseGUID promoCodeId)
        {
            AsyncCallEventArgs eventArgs = await PromoCodeRepository.GetPromoCode(promoCodeId);

            // First is used, so extra objects are ignored, but a loaded reply with no objects
            // throws.
            return eventArgs.IsLoaded
                 ? new CallResult<BLPromoCode>(eventArgs.Objects.Cast<BLPromoCode>().First())
                 : CallResult<BLPromoCode>.Empty;
        }

        public async Task<IDictionary<BLBaseGUID, string>> GetUserCampaigns(BLBaseGUID userType, BLBaseGUID userId)
        {
            BLUserTypes types = constants.UserTypes;
            BLCampaignTypes campaignTypes = constants.CampaignTypes;
            // Agents are asked for gross-revenue-online and pay-per-acquisition campaigns;
            // webmasters are asked for cost-per-acquisition and revenue-share campaigns.
            if (types.Agent.Equals(userType))
            {
                var campaignArgs = new BLGetAgentCampaignsArgs(
                    userId,
                    new[] { campaignTypes.AgentGrossRevenueOnline, campaignTypes.AgentPayPerAcquisition });
                AsyncCallEventArgs eventArgs = await agentCampaignRepository.GetCampaignsAsync(campaignArgs);
                if (eventArgs.IsLoaded)
                {
                    // ToDictionary throws if two campaigns share a Guid.
                    return eventArgs.Objects.Cast<BLAgentCampaign>()
                        .ToDictionary(campaign => campaign.Guid, campaign => campaign.Name);
                }
            }
            else if (types.Webmaster.Equals(userType))
            {
                var campaignArgs = new BLAffiliateCampaignsArgs(
                    userId,
                    new[] { campaignTypes.CostPerAcquisition, campaignTypes.RevenueShare });
                AsyncCallEventArgs eventArgs = await affiliateCampaignRepository.GetCampaignsAsync(campaignArgs);
                if (eventArgs.IsLoaded)
                {
                    return eventArgs.Objects.Cast<BLAffiliateCampaignName>()
                        .ToDictionary(campaign => campaign.Guid, campaign => campaign.Name);
                }
            }

            // Any other user type, or a call that did not load, gives an empty map, so callers
            // never receive null.
            return new Dictionary<BLBaseGUID, string>();
        }

        public Task<AsyncCallEventArgs> SavePromoCode(BLPromoCode promoCode)
        {
            return PromoCodeRepository.SavePromoCode(promoCode, type);
        }
    }
}
