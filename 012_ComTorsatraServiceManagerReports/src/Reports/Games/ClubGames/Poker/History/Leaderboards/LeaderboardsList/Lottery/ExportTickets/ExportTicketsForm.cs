/*
 * A dialog that shows a lottery's name, status and ticket count and lets the user request a ticket
 * export filtered either by issue date or by a ticket number range. The public constructor hands
 * its OnSave method to the bean, and the Save button calls the bean's Save delegate. The bean
 * later reports back through OnSave, which either closes the dialog or re-enables the button. Two
 * radio check edits in the same group switch which filter input is enabled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.LotteryTickets;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date.Range;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.Lottery.ExportTickets
{
    internal class ExportTicketsForm : BaseForm
    {
        /// <summary>
        /// Shared with the caller; it supplies the contest data and the tickets filter, holds the
        /// Save delegate, and receives this form's OnSave callback.
        /// </summary>
        private readonly ExportTicketsBean bean;

        private IContainer components;
        private GroupControl filtersGroupControl;
        private GroupControl generalGroupControl;
        private LabelControl totalTicketsLabelControl;
        private LabelControl lotteryStatusLabelControl;
        private LabelControl lotteryLabelControl;
        private LabelControl totalTicketsTextLabelControl;
        private LabelControl lotteryStatusTextLabelControl;
        private LabelControl lotteryTextLabelControl;
        private SimpleButton cancelButton;
        private SimpleButton saveButton;
        private LabelControl separatorLabelControl;
        private TableLayoutPanel ticketNumbersTableLayoutPanel;
        private LabelControl ticketNumbersSeparatorLabelControl;
        private TextEdit ticketNumbersFromTextEdit;
        private TextEdit ticketNumbersToTextEdit;
        private CheckEdit ticketNumbersCheckEdit;
        private CheckEdit ticketsIssuedDateCheckEdit;
        private DXValidationProvider dxValidationProvider;
        private DateTimeRangePopupControl ticketsIssuedDateTimeRangeControl;

        /// <summary>
        /// Builds the controls and the validation rules; it is reached only through the public
        /// constructor's this() chain.
        /// </summary>
        private ExportTicketsForm()
        {
            InitializeComponent();

            this.IncludeBarManager();

            // Both number edits get the same mask, so the From and To values parse the same way.
            var mask = LocalValidityMasks.Integer9;

            this.ticketNumbersFromTextEdit.SetTextEditMask(mask, true, true);
            this.ticketNumbersToTextEdit.SetTextEditMask(mask, true, true);

            // From must be filled in and must pass a range check against the To edit, while To
            // only has to be filled in.
            this.dxValidationProvider.SetValidationRule(this.ticketNumbersFromTextEdit,
                new ChainValidationRule(new NullValidationRule(), new RangeValidationRule(
                    this.ticketNumbersToTextEdit)));

            this.dxValidationProvider.SetValidationRule(this.ticketNumbersToTextEdit, new NullValidationRule());
        }

        public ExportTicketsForm(DateTimeRangeViewModel dateTimeRangeViewModel, ExportTicketsBean bean)
            : this()
        {
            this.bean = bean;
            // Assigning rather than adding replaces any callback set earlier on this bean.
            bean.OnSave = OnSave;

            var contestReport = bean.ContestReport;

            lotteryLabelControl.Text = contestReport.Name;
            lotteryStatusLabelControl.Text = contestReport.Status.GetCurrentItemText;
            totalTicketsLabelControl.Text = contestReport.LotteryTicketsCount.ToString();

            ticketsIssuedDateTimeRangeControl.SetDataContext(dateTimeRangeViewModel);
        }

        #region Properties

        /// <summary>
        /// EditValue may be null, empty, a string or a number; a blank value gives null.
        /// </summary>
        private int? TicketNumbersFrom => (int?)NumericUtils.ConvertToDecimal(ticketNumbersFromTextEdit.EditValue);
        /// <summary>
        /// The decimal-to-int? cast drops any fraction (12.7 becomes 12), and a null value stays
        /// null.
        /// </summary>
        private int? TicketNumbersTo => (int?)NumericUtils.ConvertToDecimal(ticketNumbersToTextEdit.EditValue);

        private bool TicketsIssuedDateChecked => ticketsIssuedDateCheckEdit.Checked;

        #endregion

        private void EnableSaving(bool enable)
        {
            saveButton.Enabled = enable;
        }

        #region Thread methods

        /// <summary>
        /// Invoke runs the body on the form's UI thread, so the bean may call this from any thread;
        /// true closes the dialog, and false re-enables Save so the user can try again.
        /// </summary>
        private void OnSave(bool isLoaded)
        {
            Invoke(new MethodInvoker(() =>
            {
                if (isLoaded)
                {
                    Close();
                }
                else
                {
                    EnableSaving(true);
                }
            }));
        }

        #endregion

        #region Event handlers

        private void saveButton_Click(object sender, EventArgs e)
        {
            // Validation runs in both modes, and an invalid result stops here before anything is
            // written to the filter.
            if (!this.dxValidationProvider.Validate())
            {
                return;
            }

            // Only in number mode are the typed bounds written into the bean's shared filter; in
            // date mode the filter's number bounds are left untouched.
            if (!TicketsIssuedDateChecked)
            {
                var lotteryTicketsFilter = this.bean.LotteryTicketsFilter;

                var number = lotteryTicketsFilter.Number;
                number.From = TicketNumbersFrom;
                number.To = TicketNumbersTo;
                lotteryTicketsFilter.IssueDate.SetRange();
            }

            // Disabled so repeated clicks cannot send duplicate requests while the save is
            // pending; OnSave restores or closes.
            EnableSaving(false);

            this.bean.Save?.Invoke();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ticketsIssuedDateCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            this.ticketsIssuedDateTimeRangeControl.Enabled = TicketsIssuedDateChecked;
            this.ticketNumbersTableLayoutPanel.Enabled = !TicketsIssuedDateChecked;

            // Clears any error left on the From box so it does not linger once the number panel is
            // disabled.
            this.dxValidationProvider.RemoveControlError(this.ticketNumbersFromTextEdit);
        }

        private void edit_Validated(object sender, EventArgs e)
        {
            // Only the From edit is wired to this, so leaving it shows its error at once instead
            // of waiting for Save.
            this.dxValidationProvider.Validate((Control)sender);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The date radio starts checked and the number panel disabled, which matches the state the
        /// CheckedChanged handler would set.
        /// </summary>
        private void InitializeComponent()
        {
            this.filtersGroupControl = new GroupControl();
            this.ticketsIssuedDateTimeRangeControl = new DateTimeRangePopupControl();
            this.ticketNumbersCheckEdit = new CheckEdit();
            this.ticketsIssuedDateCheckEdit = new CheckEdit();
            this.ticketNumbersTableLayoutPanel = new TableLayoutPanel();
            this.ticketNumbersSeparatorLabelControl = new LabelControl();
            this.ticketNumbersFromTextEdit = new TextEdit();
            this.ticketNumbersToTextEdit = new TextEdit();
            this.generalGroupControl = new GroupControl();
            this.totalTicketsLabelControl = new LabelControl();
            this.lotteryStatusLabelControl = new LabelControl();
            this.lotteryLabelControl = new LabelControl();
            this.totalTicketsTextLabelControl = new LabelControl();
            this.lotteryStatusTextLabelControl = new LabelControl();
            this.lotteryTextLabelControl = new LabelControl();
            this.cancelButton = new SimpleButton();
            this.saveButton = new SimpleButton();
            this.separatorLabelControl = new LabelControl();
            this.dxValidationProvider = new DXValidationProvider();
            ((ISupportInitialize)this.filtersGroupControl).BeginInit();
            this.filtersGroupControl.SuspendLayout();
            ((ISupportInitialize)this.ticketNumbersCheckEdit.Properties).BeginInit();
            ((ISupportInitialize)this.ticketsIssuedDateCheckEdit.Properties).BeginInit();
            this.ticketNumbersTableLayoutPanel.SuspendLayout();
            ((ISupportInitialize)this.ticketNumbersFromTextEdit.Properties).BeginInit();
            ((ISupportInitialize)this.ticketNumbersToTextEdit.Properties).BeginInit();
            ((ISupportInitialize)this.generalGroupControl).BeginInit();
            this.generalGroupControl.SuspendLayout();
            ((ISupportInitialize)this.dxValidationProvider).BeginInit();
            this.SuspendLayout();
            // 
            // filtersGroupControl
            // 
            this.filtersGroupControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.filtersGroupControl.Controls.Add(this.ticketsIssuedDateTimeRangeControl);
            this.filtersGroupControl.Controls.Add(this.ticketNumbersCheckEdit);
            this.filtersGroupControl.Controls.Add(this.ticketsIssuedDateCheckEdit);
            this.filtersGroupControl.Controls.Add(this.ticketNumbersTableLayoutPanel);
            this.filtersGroupControl.Location = new Point(12, 110);
            this.filtersGroupControl.Margin = new Padding(0);
            this.filtersGroupControl.Name = "filtersGroupControl";
            this.filtersGroupControl.Size = new Size(426, 84);
            this.filtersGroupControl.TabIndex = 1;
            this.filtersGroupControl.Text = "Filters";
            // 
            // ticketsIssuedDateTimeRangeControl
            // 
            this.ticketsIssuedDateTimeRangeControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ticketsIssuedDateTimeRangeControl.Location = new Point(129, 28);
            this.ticketsIssuedDateTimeRangeControl.MaximumSize = new Size(0, 20);
            this.ticketsIssuedDateTimeRangeControl.MinimumSize = new Size(287, 20);
            this.ticketsIssuedDateTimeRangeControl.Name = "ticketsIssuedDateTimeRangeControl";
            this.ticketsIssuedDateTimeRangeControl.Size = new Size(287, 20);
            this.ticketsIssuedDateTimeRangeControl.TabIndex = 1;
            // 
            // ticketNumbersCheckEdit
            // 
            this.ticketNumbersCheckEdit.Location = new Point(9, 55);
            this.ticketNumbersCheckEdit.Name = "ticketNumbersCheckEdit";
            this.ticketNumbersCheckEdit.Properties.AutoWidth = true;
            this.ticketNumbersCheckEdit.Properties.Caption = "Ticket numbers";
            this.ticketNumbersCheckEdit.Properties.CheckStyle = CheckStyles.Radio;
            this.ticketNumbersCheckEdit.Properties.RadioGroupIndex = 0;
            this.ticketNumbersCheckEdit.Size = new Size(94, 19);
            this.ticketNumbersCheckEdit.TabIndex = 2;
            this.ticketNumbersCheckEdit.TabStop = false;
            // 
            // ticketsIssuedDateCheckEdit
            // 
            this.ticketsIssuedDateCheckEdit.EditValue = true;
            this.ticketsIssuedDateCheckEdit.Location = new Point(9, 27);
            this.ticketsIssuedDateCheckEdit.Name = "ticketsIssuedDateCheckEdit";
            this.ticketsIssuedDateCheckEdit.Properties.AutoWidth = true;
            this.ticketsIssuedDateCheckEdit.Properties.Caption = "Tickets issued date";
            this.ticketsIssuedDateCheckEdit.Properties.CheckStyle = CheckStyles.Radio;
            this.ticketsIssuedDateCheckEdit.Properties.RadioGroupIndex = 0;
            this.ticketsIssuedDateCheckEdit.Size = new Size(113, 19);
            this.ticketsIssuedDateCheckEdit.TabIndex = 0;
            this.ticketsIssuedDateCheckEdit.CheckedChanged += new EventHandler(this.ticketsIssuedDateCheckEdit_CheckedChanged);
            // 
            // ticketNumbersTableLayoutPanel
            // 
            this.ticketNumbersTableLayoutPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ticketNumbersTableLayoutPanel.ColumnCount = 3;
            this.ticketNumbersTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.ticketNumbersTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.ticketNumbersTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.ticketNumbersTableLayoutPanel.Controls.Add(this.ticketNumbersSeparatorLabelControl, 1, 0);
            this.ticketNumbersTableLayoutPanel.Controls.Add(this.ticketNumbersFromTextEdit, 0, 0);
            this.ticketNumbersTableLayoutPanel.Controls.Add(this.ticketNumbersToTextEdit, 2, 0);
            this.ticketNumbersTableLayoutPanel.Enabled = false;
            this.ticketNumbersTableLayoutPanel.Location = new Point(129, 54);
            this.ticketNumbersTableLayoutPanel.Name = "ticketNumbersTableLayoutPanel";
            this.ticketNumbersTableLayoutPanel.RowCount = 1;
            this.ticketNumbersTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.ticketNumbersTableLayoutPanel.Size = new Size(287, 21);
            this.ticketNumbersTableLayoutPanel.TabIndex = 4;
            // 
            // ticketNumbersSeparatorLabelControl
            // 
            this.ticketNumbersSeparatorLabelControl.Location = new Point(141, 3);
            this.ticketNumbersSeparatorLabelControl.Name = "ticketNumbersSeparatorLabelControl";
            this.ticketNumbersSeparatorLabelControl.Size = new Size(4, 13);
            this.ticketNumbersSeparatorLabelControl.TabIndex = 1;
            this.ticketNumbersSeparatorLabelControl.Text = ":";
            // 
            // ticketNumbersFromTextEdit
            // 
            this.ticketNumbersFromTextEdit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ticketNumbersFromTextEdit.Location = new Point(0, 0);
            this.ticketNumbersFromTextEdit.Margin = new Padding(0);
            this.ticketNumbersFromTextEdit.Name = "ticketNumbersFromTextEdit";
            this.ticketNumbersFromTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.ticketNumbersFromTextEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.ticketNumbersFromTextEdit.Size = new Size(138, 20);
            this.ticketNumbersFromTextEdit.TabIndex = 0;
            this.ticketNumbersFromTextEdit.Validated += new EventHandler(this.edit_Validated);
            // 
            // ticketNumbersToTextEdit
            // 
            this.ticketNumbersToTextEdit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ticketNumbersToTextEdit.Location = new Point(148, 0);
            this.ticketNumbersToTextEdit.Margin = new Padding(0);
            this.ticketNumbersToTextEdit.Name = "ticketNumbersToTextEdit";
            this.ticketNumbersToTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.ticketNumbersToTextEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.ticketNumbersToTextEdit.Size = new Size(139, 20);
            this.ticketNumbersToTextEdit.TabIndex = 2;
            // 
            // generalGroupControl
            // 
            this.generalGroupControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.generalGroupControl.Controls.Add(this.totalTicketsLabelControl);
            this.generalGroupControl.Controls.Add(this.lotteryStatusLabelControl);
            this.generalGroupControl.Controls.Add(this.lotteryLabelControl);
            this.generalGroupControl.Controls.Add(this.totalTicketsTextLabelControl);
            this.generalGroupControl.Controls.Add(this.lotteryStatusTextLabelControl);
            this.generalGroupControl.Controls.Add(this.lotteryTextLabelControl);
            this.generalGroupControl.Location = new Point(12, 12);
            this.generalGroupControl.Name = "generalGroupControl";
            this.generalGroupControl.Size = new Size(426, 90);
            this.generalGroupControl.TabIndex = 0;
            this.generalGroupControl.Text = "General";
            // 
            // totalTicketsLabelControl
            // 
            this.totalTicketsLabelControl.Location = new Point(93, 69);
            this.totalTicketsLabelControl.Name = "totalTicketsLabelControl";
            this.totalTicketsLabelControl.Size = new Size(55, 13);
            this.totalTicketsLabelControl.TabIndex = 5;
            this.totalTicketsLabelControl.Text = "totalTickets";
            // 
            // lotteryStatusLabelControl
            // 
            this.lotteryStatusLabelControl.Location = new Point(93, 48);
            this.lotteryStatusLabelControl.Name = "lotteryStatusLabelControl";
            this.lotteryStatusLabelControl.Size = new Size(63, 13);
            this.lotteryStatusLabelControl.TabIndex = 3;
            this.lotteryStatusLabelControl.Text = "lotteryStatus";
            // 
            // lotteryLabelControl
            // 
            this.lotteryLabelControl.Location = new Point(93, 28);
            this.lotteryLabelControl.Name = "lotteryLabelControl";
            this.lotteryLabelControl.Size = new Size(59, 13);
            this.lotteryLabelControl.TabIndex = 1;
            this.lotteryLabelControl.Text = "lotteryName";
            // 
            // totalTicketsTextLabelControl
            // 
            this.totalTicketsTextLabelControl.Location = new Point(11, 69);
            this.totalTicketsTextLabelControl.Name = "totalTicketsTextLabelControl";
            this.totalTicketsTextLabelControl.Size = new Size(62, 13);
            this.totalTicketsTextLabelControl.TabIndex = 4;
            this.totalTicketsTextLabelControl.Text = "Total tickets:";
            // 
            // lotteryStatusTextLabelControl
            // 
            this.lotteryStatusTextLabelControl.Location = new Point(11, 48);
            this.lotteryStatusTextLabelControl.Name = "lotteryStatusTextLabelControl";
            this.lotteryStatusTextLabelControl.Size = new Size(72, 13);
            this.lotteryStatusTextLabelControl.TabIndex = 2;
            this.lotteryStatusTextLabelControl.Text = "Lottery status:";
            // 
            // lotteryTextLabelControl
            // 
            this.lotteryTextLabelControl.Location = new Point(11, 28);
            this.lotteryTextLabelControl.Name = "lotteryTextLabelControl";
            this.lotteryTextLabelControl.Size = new Size(39, 13);
            this.lotteryTextLabelControl.TabIndex = 0;
            this.lotteryTextLabelControl.Text = "Lottery:";
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cancelButton.Location = new Point(363, 212);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(75, 23);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.saveButton.Location = new Point(257, 212);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new Size(100, 23);
            this.saveButton.TabIndex = 2;
            this.saveButton.Text = "Request Report";
            this.saveButton.Click += new EventHandler(this.saveButton_Click);
            // 
            // separatorLabelControl
            // 
            this.separatorLabelControl.Location = new Point(98, 3);
            this.separatorLabelControl.Name = "separatorLabelControl";
            this.separatorLabelControl.Size = new Size(4, 13);
            this.separatorLabelControl.TabIndex = 1;
            this.separatorLabelControl.Text = ":";
            // 
            // dxValidationProvider
            // 
            this.dxValidationProvider.ValidateHiddenControls = false;
            // 
            // ExportTicketsForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(448, 248);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.generalGroupControl);
            this.Controls.Add(this.filtersGroupControl);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "ExportTicketsForm";
            this.ShowIcon = false;
            this.Text = "Export lottery tickets";
            ((ISupportInitialize)this.filtersGroupControl).EndInit();
            this.filtersGroupControl.ResumeLayout(false);
            this.filtersGroupControl.PerformLayout();
            ((ISupportInitialize)this.ticketNumbersCheckEdit.Properties).EndInit();
            ((ISupportInitialize)this.ticketsIssuedDateCheckEdit.Properties).EndInit();
            this.ticketNumbersTableLayoutPanel.ResumeLayout(false);
            this.ticketNumbersTableLayoutPanel.PerformLayout();
            ((ISupportInitialize)this.ticketNumbersFromTextEdit.Properties).EndInit();
            ((ISupportInitialize)this.ticketNumbersToTextEdit.Properties).EndInit();
            ((ISupportInitialize)this.generalGroupControl).EndInit();
            this.generalGroupControl.ResumeLayout(false);
            this.generalGroupControl.PerformLayout();
            ((ISupportInitialize)this.dxValidationProvider).EndInit();
            this.ResumeLayout(false);
        }
    }
}
