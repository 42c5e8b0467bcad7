/*
 * Starts a mail send to affiliates from the mailing list report. Execute does not use the selected
 * rows themselves: it takes the filter of the whole list shown in the current report node, sets it
 * to the list's current query and runs the mailing logic on the first selected object's server.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Nodes;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Tools.AffiliateMailingList
{
    class SendMailToAffiliatesAction : MultiSelectionReportAction
    {
        public override string GetCaption()
        {
            return "Send mail";
        }

        protected override string Permission
        {
            get { return "Send mail to affiliates"; }
        }

        /// <summary>
        /// The current node must be a BLReportNode whose list is a BLWmMailingList with a
        /// BLAffiliateMailingListFilter, otherwise a cast throws. SetQuery runs before the call so
        /// the mailing targets the query now on screen.
        /// </summary>
        protected override void Execute(IReadOnlyList<BLBase> selectedObjects, IController controller)
        {
            var mailingList = (BLWmMailingList) ((BLReportNode) controller.CurrentNode).List;
            var filter=(BLAffiliateMailingListFilter)mailingList.FilterLoad;
            filter.SetQuery(mailingList.CurrentQueryId);
            var server=controller.FirstSelectedObject.Server;
            new AffiliatesMailingListActionLogic(filter, server).Call();
        }
    }
}
