/*
 * Activates one or more selected affiliate accounts. CheckState allows the action only when every
 * selected row is in the Pending status. Execute asks the user to confirm, gathers the webmaster
 * GUIDs into a GUID list filter, and starts an asynchronous server call that sets their status to
 * Active. Both steps read the status GUIDs from the session cache for the server.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.SummaryInfo;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Settings.Registration
{
    class WebmasterActivationAction : MultiSelectionReportAction
    {
        public override string GetCaption()
        {
            return "Activate";
        }

        protected override string Permission
        {
            get { return "Activate affiliate account (Server Explorer)"; }
        }

        protected override bool CheckState( IList<BLBase> selectedObjects )
        {
            // First() throws on an empty list, so at least one object must be selected. The
            // Pending GUID comes from the first object's server and is used for all selected
            // objects.
            BLBaseGUID pendingGuid = GetWebmasterStatuses( selectedObjects.First().Server ).Pending;
            // Each object is cast, so a selection that holds anything other than
            // BLWebmasterSummaryInfo throws here instead of returning false.
            return selectedObjects.All( bl => ( (BLWebmasterSummaryInfo) bl ).Status.Selected.Equals( pendingGuid ) );
        }

        private static BLWebmasterStatuses GetWebmasterStatuses( IServer server )
        {
            return SessionDataCache.Instance[server].Constants.WebmasterStatuses;
        }

        protected override void Execute( IList<BLBase> selectedObjects, IServer server )
        {
            // Nothing is sent unless the user answers Yes.
            if( MessageHelper.ShowQuestionMessage( Resources.ACTIVATION_ACTION ) == DialogResult.Yes )
            {
                BLGUIDListFilter guidListFilter = new BLGUIDListFilter();
                foreach( BLBase bl in selectedObjects )
                {
                    // Objects of any other type are skipped silently, so the filter may end up
                    // with fewer ids than there are selected rows.
                    if( bl is BLWebmasterSummaryInfo )
                    {
                        guidListFilter.Ids.Add( ( (BLWebmasterSummaryInfo)bl ).Webmaster.Guid );
                    }
                }

                // The target servers are taken from the fragment keys of the collected GUIDs, so
                // each id reaches its own server. No return types are requested, and the call is
                // started without waiting for it to finish.
                new CasinoServiceMethodCall( MethodIdCM.SET_W_MASTER_STATUS, new object[] { guidListFilter, GetWebmasterStatuses( server ).Active }, returnTypes: null, servers: guidListFilter.Ids.GetFragmentKeys() ).StartAsync();
            }
        }
    }
}
