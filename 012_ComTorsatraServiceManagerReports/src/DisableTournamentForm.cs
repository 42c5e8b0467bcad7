/*
 * A fixed-size confirmation dialog for disabling a tournament schedule. The caller fills a
 * DisableTournamentBean with the title, question, checkbox and warning texts, builds the form from
 * it and shows it. Afterwards the caller reads DialogResult and CloseUpcomingTourmaments. The
 * Disable button sets DialogResult to OK, and the Cancel button returns Cancel through its
 * designer-set DialogResult.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.
    Poker.Settings.Tournaments
{
    public class DisableTournamentBean
    {
        public string TitleText { get; set; }
        public string QuestionText { get; set; }
        public string CheckEditText { get; set; }
        public string WarningText { get; set; }
        public bool IsCheckEditVisible { get; set; }
    }

    public class DisableTournamentForm : BaseForm
    {
        private IContainer components;
        private LabelControl questionLabel;
        private CheckEdit closeUpcomingTourmamentsCheckEdit;
        private LabelControl warningLabel;
        private SimpleButton cancelButton;
        private SimpleButton disableButton;

        public DisableTournamentForm(DisableTournamentBean bean)
        {
            this.InitializeComponent();
            this.Text = bean.TitleText;
            this.questionLabel.Text = bean.QuestionText;
            this.warningLabel.Text = bean.WarningText;
            // When the checkbox is hidden, the warning label moves up from y=57 to y=35. This
            // closes the gap the box leaves at y=32 below the question label.
            if (bean.IsCheckEditVisible)
            {
                this.closeUpcomingTourmamentsCheckEdit.Text = bean.CheckEditText;
            }
            else
            {
                this.closeUpcomingTourmamentsCheckEdit.Visible = false;
                this.warningLabel.Location = new Point(14, 35);
            }
        }

        /// <summary>
        /// The checkbox starts checked (EditValue = true in InitializeComponent). This property
        /// therefore reads true unless the user clears the box, and it also reads true when the box
        /// is hidden.
        /// </summary>
        public bool CloseUpcomingTourmaments => this.closeUpcomingTourmamentsCheckEdit.Checked;

        private void disableButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.questionLabel = new LabelControl();
            this.closeUpcomingTourmamentsCheckEdit = new CheckEdit();
            this.warningLabel = new LabelControl();
            this.cancelButton = new SimpleButton();
            this.disableButton = new SimpleButton();
            ((ISupportInitialize)(this.closeUpcomingTourmamentsCheckEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // questionLabel
            // 
            this.questionLabel.Location = new Point(12, 12);
            this.questionLabel.Name = "questionLabel";
            this.questionLabel.Size = new Size(66, 13);
            this.questionLabel.TabIndex = 0;
            this.questionLabel.Text = "questionLabel";
            // 
            // closeUpcomingTourmamentsCheckEdit
            // 
            this.closeUpcomingTourmamentsCheckEdit.EditValue = true;
            this.closeUpcomingTourmamentsCheckEdit.Location = new Point(12, 32);
            this.closeUpcomingTourmamentsCheckEdit.Name = "closeUpcomingTourmamentsCheckEdit";
            this.closeUpcomingTourmamentsCheckEdit.Properties.AutoWidth = true;
            this.closeUpcomingTourmamentsCheckEdit.Properties.Caption = "closeUpcomingTourmamentsCheckEdit";
            this.closeUpcomingTourmamentsCheckEdit.Size = new Size(165, 19);
            this.closeUpcomingTourmamentsCheckEdit.TabIndex = 1;
            // 
            // warningLabel
            // 
            this.warningLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.warningLabel.Appearance.ForeColor = Color.Gray;
            this.warningLabel.Appearance.Options.UseForeColor = true;
            this.warningLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.warningLabel.Location = new Point(14, 57);
            this.warningLabel.Name = "warningLabel";
            this.warningLabel.Size = new Size(370, 39);
            this.warningLabel.TabIndex = 2;
            this.warningLabel.Text = "warningLabel";
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(309, 117);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(75, 23);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "Cancel";
            // 
            // disableButton
            // 
            this.disableButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.disableButton.Location = new Point(228, 117);
            this.disableButton.Name = "disableButton";
            this.disableButton.Size = new Size(75, 23);
            this.disableButton.TabIndex = 4;
            this.disableButton.Text = "Disable";
            this.disableButton.Click += new EventHandler(this.disableButton_Click);
            // 
            // DisableTournamentForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(396, 152);
            this.Controls.Add(this.disableButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.warningLabel);
            this.Controls.Add(this.closeUpcomingTourmamentsCheckEdit);
            this.Controls.Add(this.questionLabel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "DisableTournamentForm";
            this.ShowIcon = false;
            ((ISupportInitialize)(this.closeUpcomingTourmamentsCheckEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
