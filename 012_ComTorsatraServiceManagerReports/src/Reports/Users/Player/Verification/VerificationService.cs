using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Documents;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Verification.View;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Verification
{
    /// <summary>
    /// Opens the verification form of a player on one server.
    /// </summary>
    internal class VerificationService
    {
        private readonly IServer server;

        public VerificationService(IServer server)
        {
            this.server = server;
        }

        /// <summary>
        /// The window loads the player's form content when it is shown; with navigation, the form
        /// also steps to other players that have waiting documents.
        /// </summary>
        public void VerifyPlayer(BLBaseGUID playerId, bool hasPlayersNavigation)
        {
            var viewModel = new VerifyPlayerViewModel(
                playerId, new SessionContext(server), new DocumentRepository(server), hasPlayersNavigation);
            var window = new VerifyPlayerWindow(viewModel);

            window.Show();
        }
    }
}
