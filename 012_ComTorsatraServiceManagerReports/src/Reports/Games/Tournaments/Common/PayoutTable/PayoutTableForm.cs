/*
 * Editor window laid out in InitializeComponent whose buttons only call delegates set from
 * outside, so its behaviour comes from whoever fills Save, Copy and the range actions. Saving is a
 * two-step handshake. The click turns the button off and calls Save; a false result turns it on
 * again. A true result waits for OnSave, which closes the form or re-enables saving on the UI
 * thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable
{
    /// <summary>
    /// Editor window of a payout table: the table name, the table control of the view, the copy and
    /// range buttons the view turns on, and save and cancel.
    /// </summary>
    internal class PayoutTableForm : BaseForm
    {
        private IContainer components;
        private PanelControl topPanelControl;
        private LabelControl nameLabelControl;
        private TextEdit nameTextEdit;
        private SimpleButton copySimpleButton;
        private SimpleButton winnersRangesSimpleButton;
        private SimpleButton participantsRangesSimpleButton;
        private PanelControl contentPanelControl;
        private PanelControl bottomPanelControl;
        private SimpleButton saveSimpleButton;
        private SimpleButton cancelSimpleButton;

        public PayoutTableForm()
        {
            InitializeComponent();
            // Saving stays off until a table is loaded into the view.
            EnableSave(false);
            // The copy and range buttons stay hidden until a view shows them.
            ShowCopyButton(false);
            ShowWinnersRangesButtonButton(false);
            ShowParticipantsRangesButton(false);
        }

        /// <summary>
        /// Runs the save; it returns false when nothing was sent, so the form stays editable.
        /// </summary>
        public Func<bool> Save { get; set; }

        /// <summary>
        /// A null action leaves its button doing nothing when clicked.
        /// </summary>
        public Action Copy { get; set; }

        public Action WinnersRangeChange { get; set; }

        public Action ParticipantsRangeChange { get; set; }

        /// <summary>
        /// Reads and writes the text box directly, so the value is whatever the user has typed.
        /// </summary>
        public string TableName
        {
            get { return nameTextEdit.Text; }
            set { nameTextEdit.Text = value; }
        }

        public void AddControl(Control control)
        {
            // Each added control is docked to fill the content panel.
            control.Dock = DockStyle.Fill;
            contentPanelControl.Controls.Add(control);
        }

        public void EnableSave(bool enable)
        {
            saveSimpleButton.Enabled = enable;
        }

        public void ShowCopyButton(bool show)
        {
            copySimpleButton.Visible = show;
        }

        public void ShowWinnersRangesButtonButton(bool show)
        {
            winnersRangesSimpleButton.Visible = show;
        }

        public void ShowParticipantsRangesButton(bool show)
        {
            participantsRangesSimpleButton.Visible = show;
        }

        /// <summary>
        /// May come from a worker thread: closes the form on success, or lets the user save again.
        /// </summary>
        public void OnSave(bool isLoaded)
        {
            // Runs the close or re-enable on the form's UI thread, because the save result can
            // arrive on another thread.
            Invoke(() =>
            {
                if (isLoaded)
                {
                    Close();
                }
                else
                {
                    EnableSave(true);
                }
            });
        }

        private void saveSimpleButton_Click(object sender, EventArgs e)
        {
            // The button stays off while the request runs; OnSave turns it back on after a failure.
            EnableSave(false);
            // A missing Save delegate counts as nothing sent, so the button comes back on.
            if (Save == null || !Save())
            {
                EnableSave(true);
            }
        }

        private void cancelSimpleButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void copySimpleButton_Click(object sender, EventArgs e)
        {
            Copy?.Invoke();
        }

        private void winnersRangesSimpleButton_Click(object sender, EventArgs e)
        {
            WinnersRangeChange?.Invoke();
        }

        private void participantsRangesSimpleButton_Click(object sender, EventArgs e)
        {
            ParticipantsRangeChange?.Invoke();
        }

        /// <summary>
        /// Disposes the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The fill panel is added before the edge panels. WinForms docks the last-added control
        /// first, so the top and bottom panels take their space and the content gets the rest.
        /// Enter triggers Save and Escape triggers Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.topPanelControl = new PanelControl();
            this.nameLabelControl = new LabelControl();
            this.nameTextEdit = new TextEdit();
            this.copySimpleButton = new SimpleButton();
            this.winnersRangesSimpleButton = new SimpleButton();
            this.participantsRangesSimpleButton = new SimpleButton();
            this.contentPanelControl = new PanelControl();
            this.bottomPanelControl = new PanelControl();
            this.saveSimpleButton = new SimpleButton();
            this.cancelSimpleButton = new SimpleButton();
            this.topPanelControl.SuspendLayout();
            this.bottomPanelControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // topPanelControl
            // 
            this.topPanelControl.Controls.Add(this.nameLabelControl);
            this.topPanelControl.Controls.Add(this.nameTextEdit);
            this.topPanelControl.Controls.Add(this.copySimpleButton);
            this.topPanelControl.Controls.Add(this.winnersRangesSimpleButton);
            this.topPanelControl.Controls.Add(this.participantsRangesSimpleButton);
            this.topPanelControl.Dock = DockStyle.Top;
            this.topPanelControl.Size = new Size(640, 40);
            // 
            // nameLabelControl
            // 
            this.nameLabelControl.Location = new Point(8, 12);
            this.nameLabelControl.Text = "Name:";
            // 
            // nameTextEdit
            // 
            this.nameTextEdit.Location = new Point(50, 9);
            this.nameTextEdit.Size = new Size(220, 20);
            // 
            // copySimpleButton
            // 
            this.copySimpleButton.Location = new Point(280, 8);
            this.copySimpleButton.Size = new Size(100, 23);
            this.copySimpleButton.Text = "Copy from...";
            this.copySimpleButton.Click += new EventHandler(this.copySimpleButton_Click);
            // 
            // winnersRangesSimpleButton
            // 
            this.winnersRangesSimpleButton.Location = new Point(386, 8);
            this.winnersRangesSimpleButton.Size = new Size(120, 23);
            this.winnersRangesSimpleButton.Text = "Winners ranges...";
            this.winnersRangesSimpleButton.Click += new EventHandler(this.winnersRangesSimpleButton_Click);
            // 
            // participantsRangesSimpleButton
            // 
            this.participantsRangesSimpleButton.Location = new Point(512, 8);
            this.participantsRangesSimpleButton.Size = new Size(120, 23);
            this.participantsRangesSimpleButton.Text = "Participants ranges...";
            this.participantsRangesSimpleButton.Click += new EventHandler(this.participantsRangesSimpleButton_Click);
            // 
            // contentPanelControl
            // 
            this.contentPanelControl.Dock = DockStyle.Fill;
            // 
            // bottomPanelControl
            // 
            this.bottomPanelControl.Controls.Add(this.saveSimpleButton);
            this.bottomPanelControl.Controls.Add(this.cancelSimpleButton);
            this.bottomPanelControl.Dock = DockStyle.Bottom;
            this.bottomPanelControl.Size = new Size(640, 40);
            // 
            // saveSimpleButton
            // 
            this.saveSimpleButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.saveSimpleButton.Location = new Point(472, 8);
            this.saveSimpleButton.Size = new Size(75, 23);
            this.saveSimpleButton.Text = "Save";
            this.saveSimpleButton.Click += new EventHandler(this.saveSimpleButton_Click);
            // 
            // cancelSimpleButton
            // 
            this.cancelSimpleButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cancelSimpleButton.Location = new Point(556, 8);
            this.cancelSimpleButton.Size = new Size(75, 23);
            this.cancelSimpleButton.Text = "Cancel";
            this.cancelSimpleButton.Click += new EventHandler(this.cancelSimpleButton_Click);
            // 
            // PayoutTableForm
            // 
            this.AcceptButton = this.saveSimpleButton;
            this.CancelButton = this.cancelSimpleButton;
            this.ClientSize = new Size(640, 480);
            this.Controls.Add(this.contentPanelControl);
            this.Controls.Add(this.bottomPanelControl);
            this.Controls.Add(this.topPanelControl);
            this.topPanelControl.ResumeLayout(false);
            this.bottomPanelControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
