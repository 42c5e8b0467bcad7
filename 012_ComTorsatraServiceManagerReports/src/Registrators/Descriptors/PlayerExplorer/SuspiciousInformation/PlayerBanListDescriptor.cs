/*
 * Describes the bans list report for a player, with a five-entry action list for issuing and
 * lifting bans. The class has no access modifier, so it is internal to its assembly, unlike most
 * sibling descriptors.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.SuspiciousInformation
{
    class PlayerBanListDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title { get { return "Bans list"; } }
        public override MethodId LoadingMethodId { get { return MethodIdCM.GET_BANS_LIST; } }
        public override Type TargetObjectType { get { return typeof(BLBansListForPlayer); } }
        public override Type FilterReportType { get { return typeof(BLBanListForPlayerFilter); } }

        public override PermissionsInfo PermissionsInfo { get { return new PermissionsInfo("Bans list (Player Explorer)"); } }

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                // Table ban actions come first, then an ActionSeparator, then the tournament ban
                // actions. There is no DefaultActionType override here, and a new array is built
                // on every read.
                return new ITreeConfigActionItem[]
                {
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
