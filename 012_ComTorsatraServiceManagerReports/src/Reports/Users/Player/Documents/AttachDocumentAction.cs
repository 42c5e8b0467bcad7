/*
 * Attaches a document to the player shown in the explorer. It reads the player's personal record,
 * opens the attach window with the player's SSN and address verification flags, and reloads the
 * report after a successful save.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Documents.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PersonalInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Documents
{
    /// <summary>
    /// Attaches a file to the explored player. The player's personal data is read first, since the
    /// form offers to verify only what is not verified yet.
    /// </summary>
    internal class AttachDocumentAction : ServerTreeAction
    {
        public override string GetCaption()
        {
            return "Attach document";
        }

        protected override string Permission => "Attach documents to player account";

        /// <summary>
        /// The caller regains control at the first await. The window opens only after the personal
        /// record has arrived.
        /// </summary>
        protected override async void Execute(IController controller)
        {
            var summaryInfo = (BLPlayerSummaryInfo)controller.GetRootObject();
            var server = summaryInfo.Server;
            var personal = await new PlayerPersonalRepository(server).Get(summaryInfo.Player.Guid);
            // If the record failed to load, nothing opens and this method shows no message.
            if (!personal.IsLoaded)
                return;

            var viewModel = new AttachDocumentViewModel(summaryInfo.Player.Guid, personal.Value.SsnVerified,
                personal.Value.AddressVerified, new SessionContext(server), new DocumentRepository(server));
            viewModel.Saved += isSaved =>
            {
                if (isSaved)
                    controller.CurrentReportContext.ReloadReport();
            };
            new AttachDocumentWindow(viewModel).ShowDialog();
        }

    }
}
