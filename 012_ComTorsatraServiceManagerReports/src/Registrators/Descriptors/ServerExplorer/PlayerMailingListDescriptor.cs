/*
 * Describes the player mailing list report and nests the email template report under it through
 * ReportTree. BLMailingListRecord entries in a BLMailingList come from GET_MAILING_LIST, are
 * narrowed by BLMailingListFilter and run in MailingListReportContext, the same context the mass
 * bonus list uses. The action tree offers group membership, awards and mailing, followed by
 * selection actions taken directly from the imported PlayerMailingList namespace. Getters keep no
 * state and build their arrays anew on each read.
 */
using System;
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.MailingList;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Tools.PlayerMailingList;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

using Permissions = Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer
{
    namespace Tools
    {
        public class PlayerMailingListDescriptor : ReportDescriptor, ITreeConfigReportItem
        {
            public override string Title
            {
                get => "Player mailing list";
            }

            public override System.Type ListType
            {
                get => typeof(BLMailingList);
            }

            public override MethodId LoadingMethodId
            {
                get => MethodIdCM.GET_MAILING_LIST;
            }

            public override System.Type TargetObjectType
            {
                get => typeof(BLMailingListRecord);
            }

            public override Type FilterReportType
            {
                get => typeof(BLMailingListFilter);
            }

            public override Permissions.PermissionsInfo PermissionsInfo
            {
                get => new Permissions.PermissionsInfo("Player mailing list");
            }

            public override Type ReportContexType
            {
                get => typeof(MailingListReportContext);
            }

            public override IList<ITreeConfigActionItem> ActionTree
            {
                // Separators split the list into five groups: group include/exclude, award, send
                // mail, per-row check/uncheck/invert, and page or all check/uncheck.
                // MassBonusListDescriptor reuses the same selection classes through its Users
                // alias.
                get => new ITreeConfigActionItem[]
                {
                    new IncludeToPlayerGroupsForMailingListAction(),
                    new ExcludeFromPlayerGroupsForMailingListAction(),
                    new ActionSeparator(),
                    new AwardPlayerMultiAction(),
                    new ActionSeparator(),
                    new SendMailToPlayersAction(),
                    new ActionSeparator(),
                    new CheckSelectionAction(),
                    new UncheckSelectionAction(),
                    new InvertSelectionAction(),
                    new ActionSeparator(),
                    new CheckPageSelectionAction(),
                    new UncheckPageSelectionAction(),
                    new CheckAllSelectionAction(),
                    new UncheckAllSelectionAction()
                };
            }

            public override ICollection<ITreeConfigReportItem> ReportTree
            {
                // EmailTemplatesDescriptor is the only child report, and a new instance is made on
                // each read.
                get => new ITreeConfigReportItem[]
                {
                    new EmailTemplatesDescriptor()
                };
            }

            /// <summary>
            /// OpenExplorerAction is the default here even though it is not listed in ActionTree.
            /// </summary>
            public override Type DefaultActionType
            {
                get => typeof(OpenExplorerAction);
            }
        }
    }
}
