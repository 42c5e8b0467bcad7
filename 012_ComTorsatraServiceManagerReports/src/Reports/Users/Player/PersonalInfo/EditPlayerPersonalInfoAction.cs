/*
 * Opens a non-modal player personal information window for the selected player. Before creating
 * the view model, it builds a session context, repository, personal service and verification
 * service against the selected object's server. CheckState allows the action only while the
 * player's status counts as enabled.
 */
using System.Windows;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PersonalInfo.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Verification;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PersonalInfo
{
    internal class EditPlayerPersonalInfoAction : SingleSelectionAction
    {
        protected override string Permission => "Edit player personal information (Player Explorer)";

        public override string GetCaption() => "Edit personal information";

        /// <summary>
        /// Assumes the selected object is a PlayerPersonalReport; any other BLBase type makes the
        /// cast throw.
        /// </summary>
        protected override bool CheckState(BLBase selectedObject) => 
            UserHelper.IsPlayerEnabled(((PlayerPersonalReport)selectedObject).PlayerStatus);

        protected override void Execute(BLBase selectedObject)
        {
            var server = selectedObject.Server;

            var context = new SessionContext(server);
            var repository = new PlayerPersonalRepository(server);
            var service = new PlayerPersonalService(server);
            var verificationService = new VerificationService(server);

            var viewModel = new PlayerPersonalViewModel(selectedObject.Guid, context, repository, service, verificationService);
            var window = new PlayerPersonalWindow(viewModel);

            // Show is non-modal, so Execute returns while the window stays open.
            window.Show();
        }
    }
}
