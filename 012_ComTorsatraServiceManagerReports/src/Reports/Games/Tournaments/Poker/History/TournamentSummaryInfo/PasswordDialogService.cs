/*
 * Shows a yes/no question before a tournament password change; AskConfirmation returns true only
 * for Yes, and any other dialog result counts as declined.
 */
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Helpers;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentSummaryInfo
{
    public class PasswordDialogService
    {
        private const string ARE_YOU_SURE = "Are you sure want to change password?";

        public bool AskConfirmation()
        {
            return MessageHelper.ShowQuestionMessage(ARE_YOU_SURE, "") == DialogResult.Yes;
        }
    }
}
