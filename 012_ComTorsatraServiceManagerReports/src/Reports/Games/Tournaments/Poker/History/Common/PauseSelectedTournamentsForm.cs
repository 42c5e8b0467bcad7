/*
 * Shows a modal confirmation dialog for pausing a group of tournaments. It states how many active
 * tournaments will be paused and collects an optional message of up to 500 characters for players.
 * The public constructor fills in the count and enables Pause only when that count is above zero.
 * After the dialog closes, the caller reads Message.
 */
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

using DevExpress.Utils;
using DevExpress.XtraEditors;

using System;
using System.Drawing;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common
{
    internal class PauseSelectedTournamentsForm : BaseForm
    {
        private System.ComponentModel.IContainer components;
        private PanelControl panelControl;
        private MemoEdit messageMemoEdit;
        private LabelControl messageLabel;
        private LabelControl questionLabel;
        private SimpleButton pauseButton;
        private SimpleButton cancelButton;

        /// <summary>
        /// The memo limit is set after InitializeComponent so the designer code cannot overwrite
        /// it.
        /// </summary>
        private PauseSelectedTournamentsForm()
        {
            this.InitializeComponent();
            this.messageMemoEdit.Properties.MaxLength = 500;
        }

        /// <summary>
        /// The size at load becomes the minimum, so the dialog can be enlarged but never shrunk
        /// below its designed layout.
        /// </summary>
        private void PauseSelectedTournamentsForm_Load(object sender, EventArgs e)
        {
            this.MinimumSize = new Size(this.Width, this.Height);
        }

        public PauseSelectedTournamentsForm(int activeTournaments)
            : this()
        {
            // The count is wrapped in a bold tag, which the label renders because its HTML strings
            // are enabled. With a count of 3, the resource's placeholder shows a bold 3.
            questionLabel.Text = string.Format(Resources.Q_PAUSE_SELECTED_ACTIVE_TOURNAMENTS, string.Format("<b>{0}</b>", activeTournaments));
            pauseButton.Enabled = activeTournaments > 0;
        }

        /// <summary>
        /// Returns the memo text as typed, which may be empty.
        /// </summary>
        public string Message { get { return messageMemoEdit.Text; } }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The question label's designer text is replaced by the public constructor. The Pause and
        /// Cancel buttons set the dialog result through their DialogResult properties, not through
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl = new PanelControl();
            this.messageMemoEdit = new MemoEdit();
            this.messageLabel = new LabelControl();
            this.questionLabel = new LabelControl();
            this.pauseButton = new SimpleButton();
            this.cancelButton = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl)).BeginInit();
            this.panelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.messageMemoEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl
            // 
            this.panelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl.Controls.Add(this.messageMemoEdit);
            this.panelControl.Controls.Add(this.messageLabel);
            this.panelControl.Controls.Add(this.questionLabel);
            this.panelControl.Location = new System.Drawing.Point(13, 13);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new System.Drawing.Size(334, 133);
            this.panelControl.TabIndex = 0;
            // 
            // messageMemoEdit
            // 
            this.messageMemoEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.messageMemoEdit.EditValue = "";
            this.messageMemoEdit.Location = new System.Drawing.Point(6, 57);
            this.messageMemoEdit.Name = "messageMemoEdit";
            this.messageMemoEdit.Size = new System.Drawing.Size(323, 71);
            this.messageMemoEdit.TabIndex = 2;
            // 
            // messageLabel
            // 
            this.messageLabel.Location = new System.Drawing.Point(5, 37);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(101, 13);
            this.messageLabel.TabIndex = 1;
            this.messageLabel.Text = "Message for players:";
            // 
            // questionLabel
            // 
            this.questionLabel.AllowHtmlString = true;
            this.questionLabel.Appearance.Options.UseTextOptions = true;
            this.questionLabel.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.questionLabel.Location = new System.Drawing.Point(5, 5);
            this.questionLabel.Name = "questionLabel";
            this.questionLabel.Size = new System.Drawing.Size(207, 26);
            this.questionLabel.TabIndex = 0;
            this.questionLabel.Text = "You have selected {0} active tournaments.\r\nPause these tournaments?";
            // 
            // pauseButton
            // 
            this.pauseButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.pauseButton.DialogResult = DialogResult.OK;
            this.pauseButton.Location = new Point(191, 152);
            this.pauseButton.Name = "pauseButton";
            this.pauseButton.Size = new Size(75, 23);
            this.pauseButton.TabIndex = 1;
            this.pauseButton.Text = "Pause";
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(272, 152);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            // 
            // PauseSelectedTournamentsForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(359, 187);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.pauseButton);
            this.Controls.Add(this.panelControl);
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.Name = "PauseSelectedTournamentsForm";
            this.SizeGripStyle = SizeGripStyle.Show;
            this.Text = "Pause Selected Tournaments";
            this.Load += new System.EventHandler(this.PauseSelectedTournamentsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl)).EndInit();
            this.panelControl.ResumeLayout(false);
            this.panelControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.messageMemoEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
