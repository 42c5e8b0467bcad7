/*
 * Modal confirmation dialog for pausing all tournaments, exposed through IPauseAllTournamentsView.
 * It shows the active counts, a fixed note and a player-message box, and reports Pause or Cancel
 * as a bool. SetMessage must run before the dialog is shown, or the count line keeps the designer
 * placeholder "tournaments". Comment is read from the memo editor, which is capped at 500
 * characters.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common.PauseAll
{
    class PauseAllTrournamentsForm : BaseForm, IPauseAllTournamentsView
    {
        private IContainer components;
        private PictureEdit pictureEdit;
        private SimpleButton pauseButton;
        private SimpleButton cancelButton;
        private LabelControl messageLabelControl;
        private LabelControl commentLabelControl;
        private MemoEdit commentMemoEdit;
        private LabelControl tournamentsLabelControl;
        private LabelControl pauseAllTournamentsLabelControl;

        public PauseAllTrournamentsForm()
        {
            InitializeComponent();
            
            commentMemoEdit.Properties.MaxLength = 500;
            pictureEdit.Image = Resources.dialog_info_32;
        }

        private void PauseAllTrournamentsForm_Load(object sender, EventArgs e)
        {
            // Freezes the initial designer size as the minimum, so the sizing grip can enlarge the
            // dialog but never shrink it.
            MinimumSize = new System.Drawing.Size(Width, Height);
        }

        public string Comment
        {
            get { return commentMemoEdit.Text; }
        }

        /// <summary>
        /// The label allows HTML strings, so the &lt;b&gt; tags render as bold. With counts 3, 5
        /// and 2 and windfalls enabled, it shows "Currently active 3 tournaments, 5 sit'n'gos and 2
        /// windfalls." Without windfalls, the last clause is dropped.
        /// </summary>
        public void SetMessage(BLTourneyCounts tourneyCounts, bool windfallEnabled)
        {
            string message =
                $"Currently active <b>{tourneyCounts.RegularTourneyCount}</b> tournaments, <b>{tourneyCounts.SitNGoTourneyCount}</b> sit'n'gos";
            if (windfallEnabled)
            {
                message += $" and <b>{tourneyCounts.WindfallCount}</b> windfalls";
            }

            message += ".";

            tournamentsLabelControl.Text = message;
        }

        /// <summary>
        /// The Pause button's DialogResult is OK, so only that button yields true; Cancel or
        /// closing the window yields false.
        /// </summary>
        bool IPauseAllTournamentsView.ShowDialog()
        {
            return ShowDialog() == DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            pictureEdit = new PictureEdit();
            pauseButton = new SimpleButton();
            cancelButton = new SimpleButton();
            messageLabelControl = new LabelControl();
            commentLabelControl = new LabelControl();
            commentMemoEdit = new MemoEdit();
            tournamentsLabelControl = new LabelControl();
            pauseAllTournamentsLabelControl = new LabelControl();
            ((ISupportInitialize) pictureEdit.Properties).BeginInit();
            ((ISupportInitialize) commentMemoEdit.Properties).BeginInit();
            SuspendLayout();
            // 
            // pictureEdit
            // 
            pictureEdit.Location = new Point(11, 11);
            pictureEdit.Name = "pictureEdit";
            pictureEdit.Properties.AllowFocused = false;
            pictureEdit.Properties.Appearance.BackColor = Color.Transparent;
            pictureEdit.Properties.Appearance.Options.UseBackColor = true;
            pictureEdit.Properties.BorderStyle = BorderStyles.NoBorder;
            pictureEdit.Properties.ReadOnly = true;
            pictureEdit.Properties.ShowMenu = false;
            pictureEdit.Size = new Size(34, 34);
            pictureEdit.TabIndex = 0;
            // 
            // pauseButton
            // 
            pauseButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            pauseButton.DialogResult = DialogResult.OK;
            pauseButton.Location = new Point(143, 198);
            pauseButton.Name = "pauseButton";
            pauseButton.Size = new Size(73, 23);
            pauseButton.TabIndex = 6;
            pauseButton.Text = "Pause";
            // 
            // cancelButton
            // 
            cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new Point(222, 198);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new Size(73, 23);
            cancelButton.TabIndex = 7;
            cancelButton.Text = "Cancel";
            // 
            // messageLabelControl
            // 
            messageLabelControl.AllowHtmlString = true;
            messageLabelControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            messageLabelControl.Appearance.Options.UseTextOptions = true;
            messageLabelControl.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            messageLabelControl.AutoSizeMode = LabelAutoSizeMode.None;
            messageLabelControl.Location = new Point(62, 42);
            messageLabelControl.Name = "messageLabelControl";
            messageLabelControl.Size = new Size(365, 52);
            messageLabelControl.TabIndex = 3;
            messageLabelControl.Text = "<i>• Tournaments in statuses Seating, Running and Late Registration will be paused.\n• Tournaments in Dealing status can't be paused.\n• New tournaments will start as scheduled.</i>";
            // 
            // commentLabelControl
            // 
            commentLabelControl.Location = new Point(62, 101);
            commentLabelControl.Name = "commentLabelControl";
            commentLabelControl.Size = new Size(101, 13);
            commentLabelControl.TabIndex = 4;
            commentLabelControl.Text = "Message for players:";
            // 
            // commentMemoEdit
            // 
            commentMemoEdit.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            commentMemoEdit.EditValue = "";
            commentMemoEdit.Location = new Point(62, 121);
            commentMemoEdit.Name = "commentMemoEdit";
            commentMemoEdit.Size = new Size(365, 71);
            commentMemoEdit.TabIndex = 5;
            // 
            // tournamentsLabelControl
            // 
            tournamentsLabelControl.AllowHtmlString = true;
            tournamentsLabelControl.Appearance.Options.UseTextOptions = true;
            tournamentsLabelControl.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            tournamentsLabelControl.Location = new Point(62, 7);
            tournamentsLabelControl.Name = "tournamentsLabelControl";
            tournamentsLabelControl.Size = new Size(61, 13);
            tournamentsLabelControl.TabIndex = 1;
            tournamentsLabelControl.Text = "tournaments";
            // 
            // pauseAllTournamentsLabelControl
            // 
            pauseAllTournamentsLabelControl.Location = new Point(62, 23);
            pauseAllTournamentsLabelControl.Name = "pauseAllTournamentsLabelControl";
            pauseAllTournamentsLabelControl.Size = new Size(141, 13);
            pauseAllTournamentsLabelControl.TabIndex = 2;
            pauseAllTournamentsLabelControl.Text = "Pause all these tournaments?";
            // 
            // PauseAllTrournamentsForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(439, 233);
            Controls.Add(pauseAllTournamentsLabelControl);
            Controls.Add(tournamentsLabelControl);
            Controls.Add(commentMemoEdit);
            Controls.Add(commentLabelControl);
            Controls.Add(messageLabelControl);
            Controls.Add(cancelButton);
            Controls.Add(pauseButton);
            Controls.Add(pictureEdit);
            IconOptions.ShowIcon = false;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PauseAllTrournamentsForm";
            ShowInTaskbar = false;
            SizeGripStyle = SizeGripStyle.Show;
            Text = "Pause All Tournaments";
            TopMost = true;
            Load += PauseAllTrournamentsForm_Load;
            ((ISupportInitialize) pictureEdit.Properties).EndInit();
            ((ISupportInitialize) commentMemoEdit.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
