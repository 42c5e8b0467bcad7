/*
 * Describes the attached documents report of the player explorer, which loads
 * AttachedDocumentReport rows through GET_PLAYER_DOCUMENTS with an IGUIDArray filter and the
 * filter panel hidden. Opening a document is the default action. The action list covers verifying
 * the player and attaching, reviewing, retyping and deleting documents. Each getter builds fresh
 * objects on every read.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Documents;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Verification;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer
{
    public class PlayerAttachedDocumentsDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get { return "Attached documents"; }
        }

        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_PLAYER_DOCUMENTS; }
        }

        public override bool VisibleFilter
        {
            get { return false; }
        }

        public override System.Type TargetObjectType
        {
            get { return typeof(AttachedDocumentReport); }
        }

        public override System.Type FilterReportType
        {
            get { return typeof(IGUIDArray); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get { return new PermissionsInfo("Attached documents (Player Explorer)"); }
        }

        /// <summary>
        /// OpenDocumentAction also sits in ActionTree, as the first entry of the second group
        /// rather than at the top of the list.
        /// </summary>
        public override System.Type DefaultActionType
        {
            get { return typeof(OpenDocumentAction); }
        }

        /// <summary>
        /// ChangeDocumentTypeAction is listed three times, once for each DocumentType value passed
        /// to it: Identity, Address and Other. A further document type would need its own entry
        /// here. DeleteDocumentAction stays alone behind the last separator.
        /// </summary>
        public override System.Collections.Generic.IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                return new ITreeConfigActionItem[]
                {
                    new VerifyPlayerAction(false),
                    new AttachDocumentAction(),

                    new ActionSeparator(),
                    new OpenDocumentAction(),
                    new ApproveDocumentAction(),
                    new DeclineDocumentAction(),

                    new ActionSeparator(),
                    new ChangeDocumentTypeAction(DocumentType.Identity),
                    new ChangeDocumentTypeAction(DocumentType.Address),
                    new ChangeDocumentTypeAction(DocumentType.Other),

                    new ActionSeparator(),
                    new DeleteDocumentAction()
                };
            }
        }
    }
}
