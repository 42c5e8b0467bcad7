/*
 * Drives the drawing and paying of lottery prizes for one leaderboard lottery, with all data and
 * server calls held in the bean passed to the public constructor. A ticket is checked either from
 * the number editor, typed or drawn at random, or from an uploaded csv list, and the check goes
 * through bean.CheckLotteryTickets. The bean reports each finished operation through the On*
 * callbacks this form installs, and each callback marshals onto the UI thread with Invoke before
 * touching controls. Check results then show either the error control or the pay control, and the
 * prizes grid is rebound to bean.LotteryInfoForDrawing.Tickets. Buttons are disabled when a
 * request starts and re-enabled by the matching callback, so requests from the form do not
 * overlap.
 */
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;

using Resources = Com.Torsatra.ServiceManager.Reports.Properties.Resources;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.Lottery
{
    internal partial class PayLotteryPrizesForm : BaseForm
    {
        private const string CHANGE_PRIZE_DESCRIPTION_QUESTION = "Do you really want change prize description?";

        private const string DELETE_PRIZE_QUESTION = "Do you really want delete the selected prize?";

        private const string NO_TICKETS_FOUND = "No tickets found.\nPlease recheck csv-file.";

        private const string FILE_DATA_IS_WRONG = "The file data is wrong.\nPlease recheck csv-file.";

        private const string CSV_EXTENSION = ".csv";

        /// <summary>
        /// Accepted first-line captions of the csv file; the header is trimmed and lowercased
        /// before lookup, so "Ticket Number" passes while "tickets" does not.
        /// </summary>
        private readonly ICollection<string> CSV_COLUMN_CAPTIONS = new string[] { "ticket number", "ticket numbers", "\"ticket number\"", "\"ticket numbers\"" };

        /// <summary>
        /// Shared state for the whole form: lottery info, check results, face restrictions and the
        /// delegates that perform the requests.
        /// </summary>
        private readonly PayLotteryPrizesBean bean;

        /// <summary>
        /// Shown only when a check finds owner links and no errors; it shares
        /// ticketsCheckPanelControl with the error control.
        /// </summary>
        private readonly PayLotteryPrizeControl payLotteryPrizeControl;

        /// <summary>
        /// Shown when a check yields error entries, including those added by
        /// CheckAvailabilityOnFaces.
        /// </summary>
        private readonly ErrorLotteryTicketNumbersControl errorLotteryTicketNumbersControl;

        /// <summary>
        /// Builds the UI only; it is reached through the public constructor, which supplies the
        /// bean that later handlers read.
        /// </summary>
        private PayLotteryPrizesForm()
        {
            InitializeComponent();
            DevExpressControlHelper.IncludeBarManager(this);
            leaderboardLabelControl.Font = new Font(leaderboardLabelControl.Font, FontStyle.Bold);
            totalTicketsLabelControl.Font = new Font(totalTicketsLabelControl.Font, FontStyle.Bold);
            leaderboardLabelControl.Text = string.Empty;
            totalTicketsLabelControl.Text = string.Empty;
            ticketNumberPrefixLabelControl.Text = string.Empty;
            // Setting started value (dont work set edit mask)
            ticketNumberButtonEdit.EditValue = 0;
            // Binds the columns to properties of the row objects, which
            // SelectedLotteryWinningTicket and gridView_CustomRowCellEdit cast to
            // BLGroupedLotteryWinningTicket.
            ticketGridColumn.FieldName = "NumbersString";
            nickGridColumn.FieldName = "OwnersString";
            prizeGridColumn.FieldName = "Comment";
            deleteGridColumn.FieldName = "Delete";
            // Makes checkTicketsSimpleButton_Click stop when no file has been chosen.
            dxValidationProvider.SetValidationRule(ticketsListButtonEdit, new RequiredValidationRule());

            // Both result controls are docked Fill in the same panel, so visibility alone decides
            // which one is seen.
            payLotteryPrizeControl = new PayLotteryPrizeControl();
            ticketsCheckPanelControl.Controls.Add(payLotteryPrizeControl);
            payLotteryPrizeControl.Dock = DockStyle.Fill;

            errorLotteryTicketNumbersControl = new ErrorLotteryTicketNumbersControl();
            ticketsCheckPanelControl.Controls.Add(errorLotteryTicketNumbersControl);
            errorLotteryTicketNumbersControl.Dock = DockStyle.Fill;

            ResetCheckTicketsControls();
        }

        public PayLotteryPrizesForm(PayLotteryPrizesBean bean) : this()
        {
            this.bean = bean;
            // Installs the form's completion callbacks; the bean must call them after its requests
            // finish, or the disabled buttons stay disabled.
            this.bean.OnLoadTemplate = OnLoadTemplate;
            this.bean.OnAddLotteryPrizePayment = OnAddLotteryPrizePayment;
            this.bean.OnUpdateLotteryPrizePayment = OnUpdateLotteryPrizePayment;
            this.bean.OnCheckLotteryTickets = OnCheckTickets;
            this.bean.OnFinishLottery = OnFinish;
            // The child controls call the bean directly, so a payment or recheck started from them
            // still ends in OnAddLotteryPrizePayment or OnCheckTickets.
            payLotteryPrizeControl.AddLotteryPrizePayment = bean.AddLotteryPrizePayment;
            errorLotteryTicketNumbersControl.CheckLotteryTickets = bean.CheckLotteryTickets;
        }

        private bool TicketNumberChecked
        {
            get
            {
                return ticketNumberCheckEdit.Checked;
            }
        }

        /// <summary>
        /// Pads the editor value to nine digits and prefixes it, so prefix "AB" with value 1234
        /// gives "AB-000001234"; it needs bean.LotteryInfoForDrawing to be loaded.
        /// </summary>
        private string TicketNumber
        {
            get
            {
                FormatInfo info = new FormatInfo() { FormatType = FormatType.Numeric, FormatString = "000000000" };
                return string.Format("{0}-{1}", bean.LotteryInfoForDrawing.TicketNumberPrefix, info.GetDisplayText(ticketNumberButtonEdit.EditValue));
            }
        }

        private string FileName
        {
            get
            {
                return ticketsListButtonEdit.Text;
            }
            set
            {
                ticketsListButtonEdit.Text = value;
            }
        }

        /// <summary>
        /// Row under the grid focus; handlers that act on the selected prize read it after the user
        /// clicked or edited that row.
        /// </summary>
        private BLGroupedLotteryWinningTicket SelectedLotteryWinningTicket
        {
            get
            {
                return (BLGroupedLotteryWinningTicket)gridView.GetRow(gridView.FocusedRowHandle);
            }
        }

        private void ResetCheckTicketsControls()
        {
            payLotteryPrizeControl.Reset();
            errorLotteryTicketNumbersControl.Reset();
            payLotteryPrizeControl.Visible = false;
            errorLotteryTicketNumbersControl.Visible = false;
        }

        /// <summary>
        /// Toggles only the editor's buttons (the OK button), leaving the text box usable.
        /// </summary>
        private void EnableCheckTicket(bool enabled)
        {
            foreach (EditorButton button in ticketNumberButtonEdit.Properties.Buttons)
                button.Enabled = enabled;
        }

        /// <summary>
        /// Allows drawing only while unused numbers remain; for example, 10 total tickets with 10
        /// numbers already drawn disables it, which keeps the retry loop in
        /// randomTicketSimpleButton_Click from spinning.
        /// </summary>
        private void EnableRandomTicket()
        {
            randomTicketSimpleButton.Enabled = bean.LotteryInfoForDrawing.TicketIntNumbers.Count < bean.LotteryInfoForDrawing.TotalTicketsCount;
        }

        private void DisableRandomTicket()
        {
            randomTicketSimpleButton.Enabled = false;
        }

        private void EnableCheckTickets(bool enabled)
        {
            checkTicketsSimpleButton.Enabled = enabled;
        }

        /// <summary>
        /// Locks the delete links while a delete is pending; OnUpdateLotteryPrizePayment is the
        /// method that unlocks them again.
        /// </summary>
        private void SetDeleteGridColumnReadOnly(bool isReadOnly)
        {
            deleteGridColumn.OptionsColumn.ReadOnly = isReadOnly;
            deleteGridColumn.OptionsColumn.AllowEdit = !isReadOnly;
        }

        private void EnableFinish(bool enabled)
        {
            finishSimpleButton.Enabled = enabled;
        }

        private void PayLotteryPrizesForm_Load(object sender, EventArgs e)
        {
            leaderboardLabelControl.Text = bean.LeaderboardName;
            // Fixes the designed size as the minimum, so the resizable window can grow but not
            // shrink below its layout.
            MinimumSize = new Size(Width, Height);
        }

        /// <summary>
        /// On failure nothing changes, leaving the header labels empty and the random button in its
        /// designer state.
        /// </summary>
        private void OnLoadTemplate(bool loaded)
        {
            if (loaded)
                Invoke(new MethodInvoker(() =>
                {
                    BLLotteryInfoForDrawing lotteryInfoForDrawing = bean.LotteryInfoForDrawing;
                    int totalTicketsCount = lotteryInfoForDrawing.TotalTicketsCount;
                    totalTicketsLabelControl.Text = totalTicketsCount.ToString("n0");
                    ticketNumberPrefixLabelControl.Text = string.Format("{0} -", lotteryInfoForDrawing.TicketNumberPrefix);
                    EnableRandomTicket();

                    UpdatePrizes();
                }));
        }

        /// <summary>
        /// The delete column is unlocked even when the request failed, so the user can retry.
        /// </summary>
        private void OnUpdateLotteryPrizePayment(bool loaded)
        {
            Invoke(new MethodInvoker(() =>
            {
                if (loaded)
                {
                    EnableRandomTicket();

                    UpdatePrizes();
                }
                SetDeleteGridColumnReadOnly(false);
            }));
        }

        /// <summary>
        /// Assigning the list again makes the grid reread it after the bean has changed its
        /// contents.
        /// </summary>
        private void UpdatePrizes()
        {
            gridControl.DataSource = bean.LotteryInfoForDrawing.Tickets;
        }

        private void closeSimpleButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Successful payment hides the pay control for the just-paid ticket and clears the check
        /// panels.
        /// </summary>
        private void OnAddLotteryPrizePayment(bool loaded)
        {
            Invoke(new MethodInvoker(() =>
            {
                if (loaded)
                {
                    ResetCheckTicketsControls();
                    EnableRandomTicket();
                    UpdatePrizes();
                }
            }));
        }

        private void deleteRepositoryItemHyperLinkEdit_OpenLink(object sender, OpenLinkEventArgs e)
        {
            // Marks the link as handled so the cell text is not opened as a link target.
            e.Handled = true;

            if (MessageHelper.ShowQuestionMessage(DELETE_PRIZE_QUESTION) != DialogResult.Yes)
                return;

            // Locked before the request so a second click cannot start another delete of the same
            // row.
            SetDeleteGridColumnReadOnly(true);

            if (bean.DeleteLotteryPrizePayment != null)
                bean.DeleteLotteryPrizePayment(SelectedLotteryWinningTicket.Numbers);
        }

        /// <summary>
        /// Only edits in the prize column are confirmed; an unchanged value passes without a
        /// prompt.
        /// </summary>
        private void gridView_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            if (gridView.FocusedColumn != prizeGridColumn)
                return;

            string prize = (string)e.Value;
            if (prize == SelectedLotteryWinningTicket.Comment)
                return;

            if ((MessageHelper.ShowQuestionMessage(CHANGE_PRIZE_DESCRIPTION_QUESTION) == DialogResult.Yes))
            {
                if (bean.UpdateLotteryPrizePayment != null)
                    bean.UpdateLotteryPrizePayment(SelectedLotteryWinningTicket.Numbers, prize);
            }
            else
                e.Valid = false;
        }

        /// <summary>
        /// Ignore suppresses the grid's own error message, and HideEditor drops the rejected text
        /// so the cell shows the stored comment again.
        /// </summary>
        private void gridView_InvalidValueException(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
        {
            e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.Ignore;
            gridView.HideEditor();
        }

        private void finishSimpleButton_Click(object sender, EventArgs e)
        {
            if (MessageHelper.ShowQuestionMessage(Resources.FINISH_LOTTERY_Q) != DialogResult.Yes)
                return;
            // Disabled until OnFinish reports back; success closes the form and failure re-enables
            // the button.
            EnableFinish(false);
            if (bean.FinishLottery != null)
                bean.FinishLottery();
        }

        private void OnFinish(bool loaded)
        {
            Invoke(new MethodInvoker(() =>
            {
                if (loaded)
                    Close();
                else
                    EnableFinish(true);
            }));
        }

        /// <summary>
        /// The two check edits share radio group 0 in the designer, so this handler keeps exactly
        /// one input panel enabled.
        /// </summary>
        private void ticketNumberCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            // If ticket number is checked => enabled panel with ticket number & disabled panel with tickets list
            if (TicketNumberChecked)
            {
                ticketNumberPanelControl.Enabled = true;
                ticketsListUploadcheckEditPanelControl.Enabled = false;
            }
            else
            {
                ticketNumberPanelControl.Enabled = false;
                ticketsListUploadcheckEditPanelControl.Enabled = true;
            }
        }

        private void CheckLotteryTickets(ICollection<string> tickets)
        {
            // Hides the previous results before the new check starts, so stale owners or errors
            // are not shown during the request.
            ResetCheckTicketsControls();

            if (bean.CheckLotteryTickets != null)
                bean.CheckLotteryTickets(tickets);
        }

        private void ticketNumberButtonEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                CheckTicket();
        }

        private void ticketNumberButtonEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.OK)
                CheckTicket();
        }

        /// <summary>
        /// The OK button and random draw stay disabled until OnCheckTickets re-enables them.
        /// </summary>
        private void CheckTicket()
        {
            EnableCheckTicket(false);
            DisableRandomTicket();
            CheckLotteryTickets(new string[] { TicketNumber });
        }

        /// <summary>
        /// Errors take precedence over owner links; when both lists are empty, both panels stay
        /// hidden. The buttons are re-enabled at the end whether the check succeeded or not.
        /// </summary>
        private void OnCheckTickets(bool loaded)
        {
            Invoke(new MethodInvoker(() =>
            {
                if (loaded)
                {
                    ResetCheckTicketsControls();

                    // Runs before the error test because it can add entries to ErrorTicketChecks,
                    // switching the display to the error control.
                    CheckAvailabilityOnFaces();

                    BLLotteryTicketsCheckResult ticketsCheckResult = bean.LotteryTicketsCheckResult;
                    if (!CollectionUtils.IsEmpty(ticketsCheckResult.ErrorTicketChecks))
                    {
                        payLotteryPrizeControl.Visible = false;
                        errorLotteryTicketNumbersControl.Visible = true;
                        errorLotteryTicketNumbersControl.Init(ticketsCheckResult, TicketNumberChecked);
                    }
                    else if (!CollectionUtils.IsEmpty(ticketsCheckResult.LotteryTicketOwnerLinks))
                    {
                        payLotteryPrizeControl.Visible = true;
                        payLotteryPrizeControl.Init(ticketsCheckResult.LotteryTicketOwnerLinks);
                        errorLotteryTicketNumbersControl.Visible = false;
                    }
                }

                EnableCheckTickets(true);
                EnableCheckTicket(true);
                EnableRandomTicket();
            }));
        }

        /// <summary>
        /// An empty AvailableOnFace means no face restriction. A single owner link with no errors
        /// is only flagged as unavailable; otherwise each owner outside the allowed faces becomes
        /// an error entry. For example, three links with one disallowed owner add one error, so
        /// OnCheckTickets shows the error control.
        /// </summary>
        private void CheckAvailabilityOnFaces()
        {
            BLLotteryTicketsCheckResult ticketsCheckResult = bean.LotteryTicketsCheckResult;

            int linksSize = ticketsCheckResult.LotteryTicketOwnerLinks.Count;
            int errorsCount = ticketsCheckResult.ErrorTicketChecks.Count;

            if (linksSize == 0)
                return;

            if (linksSize == 1 && errorsCount == 0)
            {
                BLLotteryTicketOwnerLink ownerLink = CollectionUtils.GetFirstElement(ticketsCheckResult.LotteryTicketOwnerLinks);

                if (!CollectionUtils.IsEmpty(bean.AvailableOnFace) && !bean.AvailableOnFace.Contains(ownerLink.Owner.Face))
                    ownerLink.Available = false;

            }
            else
            {
                foreach (BLLotteryTicketOwnerLink ownerLink in ticketsCheckResult.LotteryTicketOwnerLinks)
                {
                    if ((!CollectionUtils.IsEmpty(bean.AvailableOnFace) && !bean.AvailableOnFace.Contains(ownerLink.Owner.Face)))
                    {
                        string error = Resources.LOTTERY_IS_UNAVAILABLE;
                        BLLotteryTicketCheck ticketCheck = new BLLotteryTicketCheck(error, ownerLink.Owner.Guid, ownerLink.TicketNumber);
                        ticketsCheckResult.ErrorTicketChecks.Add(ticketCheck);
                    }
                }
            }
        }

        /// <summary>
        /// Returns null after showing a message when the file is missing, lacks the csv extension
        /// (compared case-insensitively), has a wrong header or holds no tickets. Lines after the
        /// header are trimmed, blanks are skipped and repeats are dropped in first-seen order, so
        /// "Ticket number", " A-1 ", "", "A-1", "A-2" yields A-1 and A-2.
        /// </summary>
        private ICollection<string> ParseTicketNumbersFile()
        {
            if (!File.Exists(FileName))
            {
                MessageHelper.ShowErrorMessage(string.Format(Resources.FILE_NOT_FOUND, FileName));
                return null;
            }
            if (!string.Equals(Path.GetExtension(FileName), CSV_EXTENSION, StringComparison.OrdinalIgnoreCase))
            {
                MessageHelper.ShowErrorMessage(NO_TICKETS_FOUND);
                return null;
            }
            // ReadWrite sharing allows reading a file that another program still has open for
            // writing.
            using (FileStream fileStream = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                ICollection<string> tickets = new List<string>();
                int row = 0;
                using (StreamReader streamReader = new StreamReader(fileStream))
                {
                    string ticket;
                    while ((ticket = streamReader.ReadLine()) != null)
                    {
                        ticket = ticket.Trim();
                        if (row == 0)
                        {
                            if (!CSV_COLUMN_CAPTIONS.Contains(ticket.ToLower()))
                            {
                                MessageHelper.ShowErrorMessage(FILE_DATA_IS_WRONG);
                                return null;
                            }
                            row++;
                            continue;
                        }
                        if (ticket != string.Empty && !tickets.Contains(ticket))
                            tickets.Add(ticket);
                        row++;
                    }
                }
                if (CollectionUtils.IsEmpty(tickets))
                {
                    MessageHelper.ShowErrorMessage(NO_TICKETS_FOUND);
                    return null;
                }
                return tickets;
            }
        }

        private void checkTicketsSimpleButton_Click(object sender, EventArgs e)
        {
            // Validation covers only the required file name; the file contents are checked by
            // ParseTicketNumbersFile.
            bool valid = dxValidationProvider.Validate();
            if (!valid)
                return;
            ICollection<string> tickets = ParseTicketNumbersFile();
            if (CollectionUtils.IsEmpty(tickets))
                return;
            // Stays disabled until OnCheckTickets re-enables it.
            EnableCheckTickets(false);
            CheckLotteryTickets(tickets);
        }

        /// <summary>
        /// Rows grouping several numbers or owners get a hyperlink editor in that cell, which opens
        /// ViewLotteryWinnersForm; single values keep the column's default editor.
        /// </summary>
        private void gridView_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            if (e.Column != ticketGridColumn && e.Column != nickGridColumn)
                return;
            BLGroupedLotteryWinningTicket ticket = (BLGroupedLotteryWinningTicket)gridView.GetRow(e.RowHandle);
            if (ticket == null)
                return;
            if (e.Column == ticketGridColumn && ticket.Numbers.Count > 1)
                e.RepositoryItem = viewLotteryWinnersRepositoryItemHyperLinkEdit;
            if (e.Column == nickGridColumn && ticket.Owners.Count > 1)
                e.RepositoryItem = viewLotteryWinnersRepositoryItemHyperLinkEdit;
        }

        private void ticketsListButtonEdit_ButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            // The dialog result replaces the text in every case, and the required-field error is
            // cleared only when a name came back.
            FileName = GUIUtils.ShowOpenCSVFileDialog();
            if (!string.IsNullOrEmpty(FileName))
                dxValidationProvider.RemoveControlError(ticketsListButtonEdit);
        }

        private void viewLotteryWinnersRepositoryItemHyperLinkEdit_OpenLink(object sender, OpenLinkEventArgs e)
        {
            e.Handled = true;
            ICollection<BLLotteryTicketOwnerLink> lotteryTicketOwnerLinks = ((BLGroupedLotteryWinningTicket)gridView.GetFocusedRow()).LotteryTicketOwnerLinks;
            // Shown as an owned, modeless window, so the prizes form stays usable.
            ViewLotteryWinnersForm viewLotteryWinnersForm = new ViewLotteryWinnersForm(lotteryTicketOwnerLinks);
            viewLotteryWinnersForm.Show(this);
        }

        /// <summary>
        /// Draws numbers from 0 to TotalTicketsCount - 1 until one not yet in TicketIntNumbers
        /// appears, puts it in the editor and checks it at once.
        /// </summary>
        private void randomTicketSimpleButton_Click(object sender, EventArgs e)
        {
            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
            {
                int randomNumber;
                do
                {
                    randomNumber = NextRandomNumber(random, bean.LotteryInfoForDrawing.TotalTicketsCount);
                } while (bean.LotteryInfoForDrawing.TicketIntNumbers.Contains(randomNumber));
                ticketNumberButtonEdit.EditValue = randomNumber;
            }
            CheckTicket();
        }

        /// <summary>
        /// Rejection sampling: limit is the largest multiple of maxValue not above uint.MaxValue,
        /// so the modulo is uniform. For maxValue 10, uint.MaxValue % 10 is 5, limit is 4294967290,
        /// and the six values from there up are redrawn. A maxValue of 1 or less returns 0 without
        /// reading random bytes.
        /// </summary>
        private static int NextRandomNumber(RandomNumberGenerator random, int maxValue)
        {
            if (maxValue <= 1)
                return 0;
            byte[] buffer = new byte[4];
            uint limit = uint.MaxValue - uint.MaxValue % (uint)maxValue;
            uint value;
            do
            {
                random.GetBytes(buffer);
                value = BitConverter.ToUInt32(buffer, 0);
            } while (value >= limit);
            return (int)(value % (uint)maxValue);
        }
    }
}
