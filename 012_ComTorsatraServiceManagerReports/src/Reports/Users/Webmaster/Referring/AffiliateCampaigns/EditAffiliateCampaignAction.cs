/*
 * Saves edits made to a campaign row through the same SET_CAMPAIGN server method used when
 * creating a campaign.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.AffiliateCampaigns
{
    internal class EditAffiliateCampaignAction : SaveOpenedObjectSingleAction
    {
        public override string GetCaption()
        {
            return "Edit campaign";
        }

        protected override string Permission => "Edit affiliate campaigns (Affiliate Explorer)";

        protected override MethodId SaveMethodId
        {
            get
            {
                return MethodIdCM.SET_CAMPAIGN;
            }
        }

        protected override object[] GetSaveParameters(BLBase obj)
        {
            BLRevenueFromCampaign revenueFromCampaign = (BLRevenueFromCampaign)obj;
            // Unwraps the report row so the server receives only the BLCampaign, the same kind of
            // object the create action sends. The cast requires obj to be a BLRevenueFromCampaign.
            return new object[1] { revenueFromCampaign.Campaign };
        }
    }
}
