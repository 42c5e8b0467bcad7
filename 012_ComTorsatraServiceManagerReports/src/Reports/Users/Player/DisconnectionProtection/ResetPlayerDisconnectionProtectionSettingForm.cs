/*
 * Modal dialog that asks which disconnection-protection settings of a player to reset. The
 * constructor shows and pre-checks only the kinds the caller allows. One handler keeps the Reset
 * button enabled only while a box is checked. After DialogResult.OK the caller reads ResetPoker
 * and ResetChinese.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.DisconnectionProtection
{
    class ResetPlayerDisconnectionProtectionSettingForm : BaseForm
    {
        private IContainer components;
        private LabelControl playerLabelControl;
        private SimpleButton resetSimpleButton;
        private SimpleButton cancelSimpleButton;
        private CheckEdit pokerCheckEdit;
        private CheckEdit chineseCheckEdit;

        /// <summary>
        /// Only builds the controls; callers use the public constructor.
        /// </summary>
        private ResetPlayerDisconnectionProtectionSettingForm()
        {
            InitializeComponent();
        }

        public ResetPlayerDisconnectionProtectionSettingForm(string playerLogin, bool pokerEnabled, bool chineseEnabled) : this()
        {
            // Reset starts disabled, but setting Checked to true below raises CheckedChanged,
            // which enables it; with both kinds off it stays disabled.
            resetSimpleButton.Enabled = false;
            playerLabelControl.Text = string.Format("Player: {0}", playerLogin);
            pokerCheckEdit.Visible = pokerEnabled;
            pokerCheckEdit.Checked = pokerEnabled;
            chineseCheckEdit.Visible = chineseEnabled;
            chineseCheckEdit.Checked = chineseEnabled;
        }

        /// <summary>
        /// Shared by both check boxes, so unchecking one still leaves Reset enabled while the other
        /// is checked.
        /// </summary>
        private void pokerCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            resetSimpleButton.Enabled = pokerCheckEdit.Checked || chineseCheckEdit.Checked;
        }

        /// <summary>
        /// A hidden box was set unchecked, so this is false for a kind that was not offered.
        /// </summary>
        public bool ResetPoker
        {
            get { return pokerCheckEdit.Checked; }
        }

        public bool ResetChinese
        {
            get { return chineseCheckEdit.Checked; }
        }

        /// <summary>
        /// Disposes the designer component container, if one was created, before the base form.
        /// </summary>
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
            this.playerLabelControl = new LabelControl();
            this.resetSimpleButton = new SimpleButton();
            this.cancelSimpleButton = new SimpleButton();
            this.pokerCheckEdit = new CheckEdit();
            this.chineseCheckEdit = new CheckEdit();
            ((ISupportInitialize)(this.pokerCheckEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.chineseCheckEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // playerLabelControl
            // 
            this.playerLabelControl.Location = new Point(13, 13);
            this.playerLabelControl.Name = "playerLabelControl";
            this.playerLabelControl.Size = new Size(34, 13);
            this.playerLabelControl.TabIndex = 1;
            this.playerLabelControl.Text = "Player:";
            // 
            // resetSimpleButton
            // 
            this.resetSimpleButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.resetSimpleButton.DialogResult = DialogResult.OK;
            this.resetSimpleButton.Location = new Point(173, 84);
            this.resetSimpleButton.Name = "resetSimpleButton";
            this.resetSimpleButton.Size = new Size(75, 23);
            this.resetSimpleButton.TabIndex = 2;
            this.resetSimpleButton.Text = "Reset";
            // 
            // cancelSimpleButton
            // 
            this.cancelSimpleButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cancelSimpleButton.DialogResult = DialogResult.Cancel;
            this.cancelSimpleButton.Location = new Point(254, 84);
            this.cancelSimpleButton.Name = "cancelSimpleButton";
            this.cancelSimpleButton.Size = new Size(75, 23);
            this.cancelSimpleButton.TabIndex = 3;
            this.cancelSimpleButton.Text = "Cancel";
            // 
            // pokerCheckEdit
            // 
            this.pokerCheckEdit.Location = new Point(13, 33);
            this.pokerCheckEdit.Name = "pokerCheckEdit";
            this.pokerCheckEdit.Properties.AutoWidth = true;
            this.pokerCheckEdit.Properties.Caption = "Reset Poker Disconnection Settings";
            this.pokerCheckEdit.Size = new Size(191, 19);
            this.pokerCheckEdit.TabIndex = 4;
            this.pokerCheckEdit.CheckedChanged += new EventHandler(this.pokerCheckEdit_CheckedChanged);
            // 
            // chineseCheckEdit
            // 
            this.chineseCheckEdit.Location = new Point(13, 59);
            this.chineseCheckEdit.Name = "chineseCheckEdit";
            this.chineseCheckEdit.Properties.AutoWidth = true;
            this.chineseCheckEdit.Properties.Caption = "Reset Chinese Poker Disconnection Settings";
            this.chineseCheckEdit.Size = new Size(232, 19);
            this.chineseCheckEdit.TabIndex = 5;
            this.chineseCheckEdit.CheckedChanged += new EventHandler(this.pokerCheckEdit_CheckedChanged);
            // 
            // ResetPlayerDisconnectionProtectionSettingForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(341, 119);
            this.Controls.Add(this.chineseCheckEdit);
            this.Controls.Add(this.pokerCheckEdit);
            this.Controls.Add(this.cancelSimpleButton);
            this.Controls.Add(this.resetSimpleButton);
            this.Controls.Add(this.playerLabelControl);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "ResetPlayerDisconnectionProtectionSettingForm";
            this.ShowIcon = false;
            this.Text = "Reset Disconnection Settings";
            ((ISupportInitialize)(this.pokerCheckEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.chineseCheckEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
