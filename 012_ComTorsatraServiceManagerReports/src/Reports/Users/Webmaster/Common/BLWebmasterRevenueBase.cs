/*
 * Base for revenue rows that may belong to a campaign. A BLCampaign is built only when the
 * transport carries one, and both display properties fall back when it does not.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Common
{
    internal abstract class BLWebmasterRevenueBase : BLRevenueBase
    {
        protected readonly BLCampaign campaign;

        protected BLWebmasterRevenueBase(TAbstractWebmasterRevenue transport, IServer server)
            : base(transport, server)
        {
            if (transport.campaign != null)
            {
                this.campaign = new BLCampaign(transport.campaign, server);
            }
        }

        protected BLWebmasterRevenueBase()
        {
        }

        [CommonCategory]
        [DisplayText("Campaign name")]
        public string CampaignName => campaign?.Name;

        [CommonCategory]
        [DisplayText("Affiliate")]
        public string WebmasterAccount => campaign?.Webmaster == null ? string.Empty : campaign.Webmaster.Account;
    }
}
