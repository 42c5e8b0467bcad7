/*
 * Shows which lottery tickets a prize is being paid for and collects a required prize description.
 * Init fills the labels from ticket owner links: several tickets give a count plus a "Show
 * players" link, one ticket gives the owner's details and a warning when the owner is unavailable.
 * Reset clears that state again. Clicking the button validates the description, disables itself
 * and passes the stored ticket numbers and text to AddLotteryPrizePayment.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using Resources = Com.Torsatra.ServiceManager.Reports.Properties.Resources;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.Lottery {
    internal partial class PayLotteryPrizeControl : BaseInvokeControl {
        private const string PAY_PRIZE_FOR_TICKET = "Pay prize to ticket {0}";
        private const string PAY_PRIZE_FOR_TICKETS = "Pay prize to {0} tickets ({1} players)";

        /// <summary>
        /// Set by the owner of the control; when it is null, a click only disables the button.
        /// </summary>
        public PayLotteryPrizesBean.LotteryPrizePaymentHandler AddLotteryPrizePayment;

        /// <summary>
        /// Ticket numbers taken from BLLotteryTicketOwnersInfo in Init and sent with the payment;
        /// null after Reset.
        /// </summary>
        private ICollection<string> numbers;
        private ICollection<BLLotteryTicketOwnerLink> lotteryTicketOwnerLinks;

        public PayLotteryPrizeControl() {
            InitializeComponent();
            DevExpressControlHelper.IncludeBarManager(this);

            // With this rule, the button's Validate() fails and nothing is sent while the
            // description is empty.
            dxValidationProvider.SetValidationRule(prizeTextEdit, new RequiredValidationRule());

            // Default text must be reset, otherwise window will not resize in proper way
            ticketsLabelControl.Text = string.Empty;
            winnerLabelControl.Text = string.Empty;
            phoneLabelControl.Text = string.Empty;

            // Hides both the owner panel and the players link until Init decides which one to
            // show.
            Reset();
        }

        public void Init(ICollection<BLLotteryTicketOwnerLink> lotteryTicketOwnerLinks) {
            this.lotteryTicketOwnerLinks = lotteryTicketOwnerLinks;
            // An empty collection throws, although the field above is already assigned.
            if (lotteryTicketOwnerLinks.Count == 0) {
                throw new TorsatraException("ticket owner links can't be zero");
            }

            // Re-enables the button that a previous payment click disabled; Reset does not do
            // this.
            EnablePayPrize(true);

            BLLotteryTicketOwnersInfo ownersInfo = new BLLotteryTicketOwnersInfo(lotteryTicketOwnerLinks);
            numbers = ownersInfo.TicketNumbers;
            // The count comes from distinct ticket numbers, not from the number of links, so it
            // can differ from lotteryTicketOwnerLinks.Count.
            int ticketsCount = numbers.Count;

            if (ticketsCount > 1) {
                showPlayersHyperLinkEdit.Visible = true;
                ownerInfoPanelControl.Visible = false;
                // For example, 3 tickets held by 2 owners gives "Pay prize to 3 tickets (2
                // players)".
                ticketsLabelControl.Text = string.Format(PAY_PRIZE_FOR_TICKETS, ticketsCount, ownersInfo.Owners.Count);
            } else if (ticketsCount == 1) {
                showPlayersHyperLinkEdit.Visible = false;
                ownerInfoPanelControl.Visible = true;

                BLLotteryTicketOwnerLink ticketOwnerLink = CollectionUtils.GetFirstElement(lotteryTicketOwnerLinks);
                // An unavailable owner gets the red warning above, and the owner details turn from
                // green to black so the warning stands out.
                if (!ticketOwnerLink.Available) {
                    string playerFace = $"<b>{ticketOwnerLink.Owner.Face}</b>";
                    unavailableLabelControl.Text = string.Format(Resources.LOTTERY_NOT_AVAILABLE_FOR_FACE, playerFace);
                    unavailableLabelControl.Visible = true;
                    SetInfoColor(Color.Black);
                }

                ticketsLabelControl.Text = string.Format(PAY_PRIZE_FOR_TICKET, ticketOwnerLink.TicketNumber);

                BLLotteryTicketOwner ticketOwner = ticketOwnerLink.Owner;
                // winnerLabelControl has AllowHtmlString set, so the color tag renders the face
                // part in gray.
                string facebookUrl = $"<color=gray>{"| " + ticketOwner.Face}</color>";
                winnerLabelControl.Text = $"{ticketOwner.NickName} ({ticketOwner.FullName}) {facebookUrl}";
                phoneLabelControl.Text = ticketOwner.Phone;
            }
        }

        public void Reset() {
            unavailableLabelControl.Visible = false;
            ticketsLabelControl.Text = string.Empty;
            SetInfoColor(Color.Green);
            Prize = string.Empty;
            // Clears an error icon left by a previous validation so a reused control starts clean.
            dxValidationProvider.RemoveControlError(prizeTextEdit);
            numbers = null;
            lotteryTicketOwnerLinks = null;
            showPlayersHyperLinkEdit.Visible = false;
            ownerInfoPanelControl.Visible = false;
        }

        private void SetInfoColor(Color color) {
            ticketsLabelControl.Appearance.ForeColor = color;
            winnerLabelControl.Appearance.ForeColor = color;
            winnerTexLabelControl.Appearance.ForeColor = color;
            phoneLabelControl.Appearance.ForeColor = color;
            phoneTextLabelControl.Appearance.ForeColor = color;
        }

        private string Prize {
            get { return prizeTextEdit.Text; }
            set { prizeTextEdit.Text = value; }
        }

        private void EnablePayPrize(bool enabled) {
            payPrizeSimpleButton.Enabled = enabled;
        }

        private void showPlayersHyperLinkEdit_OpenLink(object sender, OpenLinkEventArgs e) {
            // Marking the event handled stops the editor's default link opening. The players
            // window is non-modal and owned by this control.
            e.Handled = true;
            new ViewLotteryWinnersForm(lotteryTicketOwnerLinks).Show(this);
        }

        private void prizeTextEdit_Validated(object sender, System.EventArgs e) {
            // Re-checks only this editor after it loses focus, so its error icon updates before
            // the button is pressed.
            dxValidationProvider.Validate(sender as Control);
        }

        private void payPrizeSimpleButton_Click(object sender, System.EventArgs e) {
            if (!dxValidationProvider.Validate()) {
                return;
            }

            // Disabled before the call so a second click cannot send the same payment again; only
            // Init enables it.
            EnablePayPrize(false);
            AddLotteryPrizePayment?.Invoke(numbers, Prize);
        }
    }
}
