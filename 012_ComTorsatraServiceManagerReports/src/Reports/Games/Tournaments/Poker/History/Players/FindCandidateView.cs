/*
 * Grid popup for picking a registration candidate, showing user name, face and registration state.
 * Rows for candidates whose registration is disallowed are drawn red on light gray and cannot be
 * selected. The chosen candidate is rendered as text with the face in gray markup and, when
 * re-registration is on, the entry count.
 */
using System.Drawing;
using System.Text;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Single;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players
{
    internal class FindCandidateView : FindSingleObjectView<BLPokerTournamentRegistrationCandidate>
    {
        public FindCandidateView(PopupContainerEdit popupContainerEdit)
            : base(popupContainerEdit)
        {
            AddColumn("UserName", Color.Black);
            AddColumn("Face", Color.Gray);
            AddColumn("PlayerRegistrationsState");
            // Styling is hooked on the result grid so every rendered row is checked for
            // RegistrationDisallowed.
            ResultContent.GridView.RowStyle += resultsGridView_RowStyle;
        }

        protected override void SelectObject()
        {
            // The focused row is cast to a candidate. A disallowed one returns without reaching
            // the base selection.
            if (((BLPokerTournamentRegistrationCandidate)ResultContent.GridView.GetFocusedRow()).RegistrationDisallowed)
                return;
            base.SelectObject();
        }

        protected override string SelectedToString(BLPokerTournamentRegistrationCandidate candidate)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(candidate.UserName);
            // The entry count is appended only when a face is present. For example, "user1" with
            // face "F1" at 1 of 3 entries gives "user1, <color=gray>F1</color>, registered 1 of 3
            // entries", and without a face just "user1".
            if (!string.IsNullOrEmpty(candidate.Face))
            {
                builder.Append(", ");
                builder.Append(string.Format("<color=gray>{0}</color>", candidate.Face));
                if (candidate.ReRegistrationEnabled)
                    builder.Append(string.Format(", registered {0} of {1} entries", candidate.CurrentEntries, candidate.MaxEntries));
            }

            return builder.ToString();
        }

        private void resultsGridView_RowStyle(object sender, RowStyleEventArgs e)
        {
            // Negative handles denote DevExpress group or special rows, which hold no candidate
            // object, so they are skipped.
            if (e.RowHandle < 0)
                return;

            BLPokerTournamentRegistrationCandidate candidate = (BLPokerTournamentRegistrationCandidate)ResultContent.GridView.GetRow(e.RowHandle);
            if (candidate.RegistrationDisallowed)
            {
                e.Appearance.ForeColor = Color.Red;
                e.Appearance.BackColor = Color.LightGray;
            }
        }
    }
}
