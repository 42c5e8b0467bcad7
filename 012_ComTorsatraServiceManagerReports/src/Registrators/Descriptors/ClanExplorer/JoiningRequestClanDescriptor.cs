/*
 * Describes the clan joining requests report, which loads JoiningRequestReport rows through
 * GET_CLAN_JOINING_REQUESTS with a clan-scoped filter. It is the first entry of
 * ClanExplorerDescriptor.ReportTree. Its two actions approve or decline a request, and each read
 * returns new instances.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.JoiningRequests;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ClanExplorer
{
    class JoiningRequestClanDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get { return "Joining requests"; }
        }

        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_CLAN_JOINING_REQUESTS; }
        }

        public override Type TargetObjectType
        {
            get { return typeof(JoiningRequestReport); }
        }

        public override Type FilterReportType
        {
            get { return typeof(JoiningRequestsReportClanFilter); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get { return new PermissionsInfo("Clan joining requests (Clan Explorer)"); }
        }

        /// <summary>
        /// Two actions with no separator, and this class sets no default action. The array is
        /// fixed-size, so callers cannot add to it in place.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                return new ITreeConfigActionItem[]
                {
                    new ApproveRequestAction(),
                    new DeclineRequestAction()
                };
            }
        }
    }
}
