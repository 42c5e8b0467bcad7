/*
 * Shared base for the activate and deactivate actions. It sends one asynchronous server call that
 * sets a webmaster-to-webmaster link's status. The root webmaster comes from the explorer's root
 * object, and the link and referred webmaster come from the first selected BLRevenueFromWebmaster
 * row.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.ReferredAffiliates
{
    abstract class WebmasterReferredWebmasterActivityAction : BaseRefferingAction
    {
        #region Constructor

        protected WebmasterReferredWebmasterActivityAction(bool activateLink) : base(activateLink)
        {
        }

        #endregion
        #region Methods

        /// <summary>
        /// Uses controller.FirstSelectedObject and not the selectedObject parameter, so both must
        /// refer to the same row.
        /// </summary>
        protected override void Execute(BLBase selectedObject, IController controller)
        {
            BLWebmaster wm = ((BLWebmasterSummaryInfo) controller.GetRootObject()).Webmaster;
            var selectedBean = (BLRevenueFromWebmaster) controller.FirstSelectedObject;

            // Arguments go in this order: link row Guid, root webmaster Guid, referred webmaster
            // Guid, then the activate flag from the subclass.
            var call = new CasinoServiceMethodCall(MethodIdCM.SET_LINK_STATUS_BETWEEN_WM,
                                                   new object[]
                                                       {
                                                           selectedBean.Guid,
                                                           wm.Guid,
                                                           selectedBean.RefWebmasterGUID,
                                                           IsActivateLink
                                                       },
                                                   selectedBean.Server);
            // Starts the call asynchronously and returns at once; no result is handled here.
            call.StartAsync();
        }

        #endregion
    }
}
