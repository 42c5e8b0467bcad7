/*
 * Defines a single-selection action tied to one target document type, so one instance is built for
 * each type. The caption is picked from that type. CheckState enables the action only while the
 * selected document has a different type. Execute asks the document repository to change the type
 * and reloads the current report only when that call returns true.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Documents
{
    /// <summary>
    /// Changes the type of the selected document to the one the action was made for.
    /// </summary>
    internal class ChangeDocumentTypeAction : SingleSelectionAction
    {
        /// <summary>
        /// The target type fixed at construction; it drives the caption, the state check and the
        /// repository call.
        /// </summary>
        private readonly DocumentType type;

        public ChangeDocumentTypeAction(DocumentType type)
        {
            this.type = type;
        }

        public override string GetCaption()
        {
            switch (type)
            {
                case DocumentType.Identity:
                    return "Change type to Identity";
                case DocumentType.Address:
                    return "Change type to Address";
                // Any type other than Identity or Address lands here, so a new enum value would
                // also be captioned as Other.
                default:
                    return "Change type to Other";
            }
        }

        protected override string Permission => "Manage attached documents";

        protected override bool CheckState(BLBase selectedObject)
        {
            // The selected object is cast to AttachedDocumentReport, so this action only works on
            // rows of that report. A document that already has the target type disables the
            // action.
            return ((AttachedDocumentReport)selectedObject).Type != type;
        }

        protected override async void Execute(BLBase selectedObject, IController controller)
        {
            // A false result skips the reload, so the grid keeps showing the old type.
            if (await new DocumentRepository(selectedObject.Server).ChangeDocumentType(selectedObject.Guid, type))
                controller.CurrentReportContext.ReloadReport();
        }

    }
}
