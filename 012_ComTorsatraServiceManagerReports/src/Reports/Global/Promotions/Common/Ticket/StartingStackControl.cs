/*
 * Lets the user turn a ticket's tournament starting stack on or off and enter it either as a fixed
 * chip count or as chips per 1 LBP. Init loads a setting into the check box, the mode flag and the
 * two chip editors. The change button and EnableItems keep visibility and enabled state in step
 * with that flag and the check box. UpdateSettings writes the result back, and ChangeStartingStack
 * lets the parent push a newly chosen tournament's stack into the fixed-count editor.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using System.Diagnostics.CodeAnalysis;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Tournament;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Ticket
{
    [SuppressMessage("ReSharper", "LocalizableElement")]
    internal partial class StartingStackControl : System.Windows.Forms.UserControl
    {
        public StartingStackControl()
        {
            this.InitializeComponent();

            // Both chip editors get the same integer mask through the shared helper.
            DevExpressControlHelper.SetTextEditMask(this.chipsTextEdit, LocalValidityMasks.Integer9, true, true);
            DevExpressControlHelper.SetTextEditMask(this.chipsForLbpTextEdit, LocalValidityMasks.Integer9, true, true);
        }

        private decimal? StartingStack
        {
            // Convert.ToDecimal turns a null EditValue into 0, so an empty editor reads as 0
            // rather than null, despite the nullable type.
            get => Convert.ToDecimal(this.chipsTextEdit.EditValue);

            set => this.chipsTextEdit.EditValue = value;
        }

        private decimal StartingStackForLBP
        {
            get => Convert.ToDecimal(this.chipsForLbpTextEdit.EditValue);

            set => this.chipsForLbpTextEdit.EditValue = value;
        }

        /// <summary>
        /// Mode flag: true stores the stack as chips per 1 LBP, false as a fixed chip count. It
        /// picks both the visible panel and which editor UpdateSettings reads.
        /// </summary>
        private bool LbpRate { get; set; }

        private bool StartingStackChecked
        {
            get => this.startingStackCheckEdit.Checked;

            set => this.startingStackCheckEdit.Checked = value;
        }

        public void Init
            (
            ITicketStartingStackSetting ticketSetting,
            bool isContestFinalPrize,
            BaseFoundTournament tournamentStartingStack
            )
        {
            // The mode-switch button is shown only for contest final prizes.
            this.changeSimpleButton.Visible = isContestFinalPrize;

            this.LbpRate = ticketSetting.LbpRate;
            // A null or non-positive stored stack leaves the check box clear.
            this.StartingStackChecked = ticketSetting.StartingStack > 0;

            if (this.LbpRate)
            {
                // In LBP mode a missing rate defaults to 1 chip per LBP, and the fixed-count
                // editor is left untouched.
                this.StartingStackForLBP = ticketSetting.StartingStack ?? 1;
            }
            else
            {
                // Fixed mode prefers a positive stored stack and otherwise uses the tournament's
                // own stack. For example, a stored null with a tournament stack of 5000 shows 5000
                // while the box stays unchecked.
                this.StartingStack
                    = ticketSetting.StartingStack > 0
                    ? ticketSetting.StartingStack
                    : tournamentStartingStack?.StartingStack;

                // Resets the hidden LBP editor so that a later mode switch starts from 1.
                this.StartingStackForLBP = 1m;
            }

            this.SetStartingStackVisibility();
            this.EnableItems();
        }

        public void UpdateSettings(ITicketStartingStackSetting startingStackParameters)
        {
            // Only the editor matching the current mode is read, and the hidden one's value is
            // discarded.
            if (this.StartingStackChecked)
            {
                startingStackParameters.LbpRate = this.LbpRate;
                startingStackParameters.StartingStack
                    = this.LbpRate
                    ? this.StartingStackForLBP
                    : this.StartingStack;
            }
            else
            {
                // When unchecked, both fields are cleared whatever the editors hold.
                startingStackParameters.LbpRate = false;
                startingStackParameters.StartingStack = null;
            }
        }

        public void ChangeStartingStack(BaseFoundTournament startingStackSetting)
        {
            // A null tournament keeps the current value, while a tournament with no stack writes
            // null into the editor.
            if (startingStackSetting == null)
            {
                return;
            }

            this.StartingStack = startingStackSetting.StartingStack;
        }

        private void SetStartingStackVisibility()
        {
            // Exactly one of the two panels is visible at a time.
            this.startingStackPanelControl.Visible = !this.LbpRate;
            this.startingStackForLbpPanelControl.Visible = this.LbpRate;
        }

        private void EnableItems()
        {
            // When unchecked, this disables the fixed-count panel, the LBP editor with its
            // trailing label, and the change button.
            this.startingStackPanelControl.Enabled = this.StartingStackChecked;
            this.chipsForLbpTextEdit.Enabled = this.StartingStackChecked;
            this.chipsForLbpLabelControl.Enabled = this.StartingStackChecked;

            this.changeSimpleButton.Enabled = this.StartingStackChecked;
        }

        public void SetValidationProvider(DXValidationProvider validationProvider)
        {
            // One rule instance, with one message, is shared by both editors.
            var rule = new RequiredNullValidationRule("Starting chips stack must be a positive integer");

            validationProvider.SetValidationRule(this.chipsTextEdit, rule);
            validationProvider.SetValidationRule(this.chipsForLbpTextEdit, rule);
        }

        private void startingStackCheckEdit_EditValueChanged(object sender, EventArgs e)
        {
            this.EnableItems();
        }

        private void changeSimpleButton_Click(object sender, EventArgs e)
        {
            // Toggling only swaps the mode and the panels. Both editors keep their values, and
            // UpdateSettings later reads the one now shown.
            this.LbpRate = !this.LbpRate;

            this.SetStartingStackVisibility();
        }
    }
}
