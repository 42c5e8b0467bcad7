/*
 * Lets a user create a campaign for the selected affiliate. The action is only offered when that
 * affiliate is enabled. Execute builds an empty BLCampaign for the webmaster, registers this
 * action as its saver and opens it for editing. When that object is saved, Save sends it to the
 * server through SET_CAMPAIGN.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.AffiliateCampaigns
{
    internal class CreateCampaignAction : SingleSelectionAction, ISaver
    {
        public override string GetCaption()
        {
            return "Create new campaign";
        }

        
        protected override string Permission
        {
            get
            {
                return "Create new affiliate campaign (Affiliate Explorer)";
            }
        }

        protected override bool CheckState(BLBase selectedObject)
        {
            // The cast assumes the selected object is always a BLWebmasterSummaryInfo, and any
            // other type fails here.
            return UserHelper.IsAffiliateEnabled((BLWebmasterSummaryInfo)selectedObject);
        }

        protected override void Execute(BLBase selectedObject)
        {
            BLWebmaster webmaster = ((BLWebmasterSummaryInfo)selectedObject).Webmaster;
            BLCampaign blCampaign = new BLCampaign(webmaster, webmaster.Server);
            // Registration happens before the object is opened, so this action's Save is already
            // attached to the object when editing starts.
            ActionManager.Instance.SaveAction.RegisterSaver(blCampaign, this);
            OpenObjectManager.Instance.OpenObject(blCampaign);
        }

        /// <summary>
        /// Sends the BLCampaign itself as the single parameter, with BLRevenueFromCampaign given as
        /// the call's type argument.
        /// </summary>
        public void Save(BLBase obj)
        {
            (new CasinoServiceMethodCall(MethodIdCM.SET_CAMPAIGN, new object[1]
            {
                obj
            }, typeof(BLRevenueFromCampaign), obj.Server)).Call();
        }
    }
}
