/*
 * Adds the "Refer affiliate" action for a webmaster summary. The action is available only when the
 * selected affiliate is enabled. Running it starts WebmasterReferringWebmasterActionLogic for that
 * webmaster and its server. Both overrides cast the selection to BLWebmasterSummaryInfo, so the
 * action must only be offered on that type.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.ReferredAffiliates
{
    class ManualWebmasterReferringWebmasterAction : SingleSelectionAction
    {
        #region Overrides of BaseAction

        public override string GetCaption()
        {
            return "Refer affiliate";
        }

        #endregion

        #region Overrides of BaseExplorerAction

        protected override string Permission
        {
            get { return "Refer affiliate to affiliate (Affiliate Explorer)"; }
        }

        #region Overrides of SingleSelectionAction

        /// <summary>
        /// Decides whether the action is enabled for the current selection, using UserHelper's
        /// affiliate check.
        /// </summary>
        protected override bool CheckState(BLBase selectedObject)
        {
            return UserHelper.IsAffiliateEnabled((BLWebmasterSummaryInfo)selectedObject);
        }

        /// <summary>
        /// Passes the server along with the webmaster, so the referring logic talks to the server
        /// that the summary came from.
        /// </summary>
        protected override void Execute(BLBase selectedObject)
        {
            var wmSumInfo = (BLWebmasterSummaryInfo)selectedObject;
            new WebmasterReferringWebmasterActionLogic(wmSumInfo.Webmaster, wmSumInfo.Server).Call();
        }

        #endregion

        #endregion
    }
}
