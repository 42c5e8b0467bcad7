/*
 * Describes the document approval requests report in the Player control folder. Each property
 * returns a fixed value: the server method that loads rows, the row type AttachedDocumentReport,
 * the filter type, the permission and the actions offered on rows. Every getter builds its result
 * afresh, so each read returns a new PermissionsInfo and a new action array.
 */
using System;
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Documents;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Verification;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PlayerControl
{
    public class DocumentApprovalRequestReportDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override String Title
        {
            get
            {
                return "Document approval requests";
            }
        }

        public override MethodId LoadingMethodId
        {
            get
            {
                return MethodIdCM.GET_DOCUMENT_APPROVAL_REQUESTS;
            }
        }

        public override Type TargetObjectType
        {
            get
            {
                return typeof(AttachedDocumentReport);
            }
        }

        public override Type FilterReportType
        {
            get
            {
                return typeof(DocumentApprovalRequestsReportFilter);
            }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                // The permission name has a "(Server Explorer)" suffix that the title lacks, so
                // editing the title does not change the permission string.
                return new PermissionsInfo("Document approval requests (Server Explorer)");
            }
        }

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                // Seven entries in this order: player verification, then open, approve and
                // decline, then delete on its own. ActionSeparator objects mark the breaks between
                // the three groups, and the verify action gets the named argument contextMenue set
                // to true.
                return new ITreeConfigActionItem[] {
                    new VerifyPlayerAction(contextMenue: true),
                    new ActionSeparator(),
                    new OpenDocumentAction(),

                    new ApproveDocumentAction(),
                    new DeclineDocumentAction(),
                    new ActionSeparator(),
                    new DeleteDocumentAction()
                };
            }
        }
    }
}
