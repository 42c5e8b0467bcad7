/*
 * Describes the bans list report in the Fraud control folder, returning fixed values for the
 * loading method, the row type BLBansList, the filter BLBanListFilter and the permission, plus the
 * ban actions. The class has no access modifier, so it is internal to the assembly;
 * FraudControlFolder, in the same namespace, constructs it.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PlayerControl.FraudControl
{
    class BanListDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get
            {
                return "Bans list";
            }
        }

        public override MethodId LoadingMethodId
        {
            get
            {
                return MethodIdCM.GET_BANS_LIST;
            }
        }

        public override Type TargetObjectType
        {
            get
            {
                return typeof(BLBansList);
            }
        }

        public override Type FilterReportType
        {
            get
            {
                return typeof(BLBanListFilter);
            }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                // The permission name differs from the title "Bans list" by its "(Server
                // Explorer)" suffix.
                return new PermissionsInfo("Bans list (Server Explorer)");
            }
        }

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                // Five entries: issue ban and unban on table, a separator, then issue ban and
                // unban in tournament. Each read returns a new array holding new action objects.
                return new ITreeConfigActionItem[] {
                    new IssueNewBanOnTableBansListAction(),
                    new UnbanOnTableBansListAction(),
                    new ActionSeparator(),

                    new IssueNewBanInTournamentBansListAction(),
                    new UnbanInTournamentBansListAction()
                };
            }
        }
    }
}
