/*
 * Shows the result of a lottery ticket check in one of two forms: a single text line for one
 * failed ticket, or a count line plus a grid of failed tickets with editable numbers and check
 * boxes. Init takes the check result, and Reset clears everything and hides the grid and the
 * button. The button click sends the passed numbers plus the checked failed numbers out through
 * CheckLotteryTickets. The grid binds directly to the errorTicketChecks list, so the click reads
 * the edits made in the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.Lottery
{
    /// <summary>
    /// Shows the tickets that failed the check. Numbers can be corrected and the checked rows sent
    /// for a new check together with the tickets that passed.
    /// </summary>
    internal class ErrorLotteryTicketNumbersControl : BaseInvokeControl
    {
        /// <summary>
        /// Formats one failed ticket. For example, ticket 123 gives "Ticket 123: " followed by its
        /// error text.
        /// </summary>
        private const string TICKET_ERROR = "Ticket {0}: {1}";
        /// <summary>
        /// Filled with the failed count and the total of failed plus passed tickets. For example, 2
        /// failed and 5 passed give "2 of 7 tickets failed the check:".
        /// </summary>
        private const string TICKETS_ERRORS = "{0} of {1} tickets failed the check:";

        /// <summary>
        /// Invoked by the check button with the ticket numbers to check again.
        /// </summary>
        public Action<ICollection<string>> CheckLotteryTickets;

        private readonly LabelControl errorsLabelControl;
        private readonly GridControl gridControl;
        private readonly GridView gridView;
        private readonly SimpleButton checkSimpleButton;

        /// <summary>
        /// Set by Init and bound to the grid; it is null after Reset.
        /// </summary>
        private List<BLLotteryTicketCheck> errorTicketChecks;
        /// <summary>
        /// The numbers of tickets that passed. They are sent again every time, together with the
        /// checked rows.
        /// </summary>
        private ICollection<string> passedNumbers;

        public ErrorLotteryTicketNumbersControl()
        {
            errorsLabelControl = new LabelControl { Dock = DockStyle.Top };
            errorsLabelControl.Appearance.ForeColor = System.Drawing.Color.Red;

            gridView = new GridView();
            gridView.OptionsView.ShowGroupPanel = false;
            // The check box column bound to Checked is where the user ticks which failed rows to
            // send again.
            GridColumn checkedGridColumn = gridView.Columns.AddField(nameof(BLLotteryTicketCheck.Checked));
            checkedGridColumn.Caption = " ";
            checkedGridColumn.ColumnEdit = new RepositoryItemCheckEdit();
            checkedGridColumn.Visible = true;
            // This column is left editable, so a corrected number is written into its row and sent
            // on the next click.
            GridColumn numberGridColumn = gridView.Columns.AddField(nameof(BLLotteryTicketCheck.Number));
            numberGridColumn.Caption = "Ticket number";
            numberGridColumn.Visible = true;
            GridColumn errorGridColumn = gridView.Columns.AddField(nameof(BLLotteryTicketCheck.Error));
            errorGridColumn.Caption = "Error";
            errorGridColumn.OptionsColumn.AllowEdit = false;
            errorGridColumn.Visible = true;
            gridControl = new GridControl { Dock = DockStyle.Fill, MainView = gridView };

            checkSimpleButton = new SimpleButton { Dock = DockStyle.Bottom, Text = "Check selected tickets again" };
            checkSimpleButton.Click += checkSimpleButton_Click;

            // The grid is added first so it fills the space between the bottom button and the top
            // label.
            Controls.Add(gridControl);
            Controls.Add(checkSimpleButton);
            Controls.Add(errorsLabelControl);

            // The control starts with an empty label, null data and the grid and button hidden.
            Reset();
        }

        /// <summary>
        /// A single checked ticket number only shows its error; a checked list shows every failed
        /// ticket for correction.
        /// </summary>
        public void Init(BLLotteryTicketsCheckResult ticketsCheckResult, bool ticketNumberChecked)
        {
            // The result is materialized so that the grid and the click handler share this one
            // list and the same row objects.
            errorTicketChecks = ticketsCheckResult.ErrorTicketChecks.ToList();
            passedNumbers = ticketsCheckResult.LotteryTicketOwnerLinks.Select(link => link.TicketNumber).ToList();

            // A single-number check with exactly one failure only sets the label, then returns
            // before the grid and button are shown, so they stay as Reset left them. Every other
            // case takes the grid path.
            if (ticketNumberChecked && errorTicketChecks.Count == 1)
            {
                BLLotteryTicketCheck ticketCheck = errorTicketChecks[0];
                errorsLabelControl.Text = string.Format(TICKET_ERROR, ticketCheck.Number, ticketCheck.Error);
                return;
            }

            // The total counts both groups; for example, 3 failed and 0 passed give "3 of 3
            // tickets failed the check:".
            errorsLabelControl.Text = string.Format(TICKETS_ERRORS, errorTicketChecks.Count, errorTicketChecks.Count + passedNumbers.Count);
            gridControl.DataSource = errorTicketChecks;
            gridControl.Visible = true;
            checkSimpleButton.Visible = true;
        }

        public void Reset()
        {
            errorsLabelControl.Text = string.Empty;
            errorTicketChecks = null;
            passedNumbers = null;
            gridControl.DataSource = null;
            gridControl.Visible = false;
            checkSimpleButton.Visible = false;
        }

        /// <summary>
        /// The button becomes visible only through Init's grid path, which sets both lists, so
        /// neither list is null here.
        /// </summary>
        private void checkSimpleButton_Click(object sender, EventArgs e)
        {
            // Passed numbers come first, then the checked failed rows in grid order. For example,
            // passed A and B, with failed C checked and D unchecked, give A, B, C.
            ICollection<string> numbers = passedNumbers
                .Concat(errorTicketChecks.Where(ticketCheck => ticketCheck.Checked).Select(ticketCheck => ticketCheck.Number))
                .ToList();
            // The list is empty only when no ticket passed and no row is checked, and in that case
            // nothing is sent.
            if (numbers.Count == 0)
            {
                return;
            }

            CheckLotteryTickets?.Invoke(numbers);
        }
    }
}
