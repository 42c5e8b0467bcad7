/*
 * A WinForms user control that shows a captcha's player, game, session and client details as bold
 * heading labels paired with value labels in a flow layout. Each setter writes its string straight
 * into one label's text, and the designer method builds the layout, where a flow break after each
 * value label starts a new row.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.Common.Info
{
    public class CaptchaInfoControl : UserControl, ICaptchaInfoView
    {
        /// <summary>
        /// InitializeComponent must run first, because every setter dereferences a label field that
        /// is created there.
        /// </summary>
        public CaptchaInfoControl()
        {
            InitializeComponent();
        }

        public void SetPlayerLogin(string login)
        {
            playerLabelControl.Text = login;
        }

        /// <summary>
        /// This overwrites the bold heading label, which starts as "Game:", not a value label, so
        /// the heading itself changes.
        /// </summary>
        public void SetGameType(string type)
        {
            gameTypeLabelControl.Text = type;
        }

        /// <summary>
        /// The game name label allows HTML strings, so formatted markup passed here is rendered
        /// rather than shown as raw text.
        /// </summary>
        public void SetGameName(string name)
        {
            gameNameLabelControl.Text = name;
        }

        public void SetSessionTitle(string title)
        {
            sessionTitleLabelControl.Text = title;
        }

        public void SetSessionInfo(string sessionInfo)
        {
            sessionLabelControl.Text = sessionInfo;
        }

        public void SetClientType(string clientType)
        {
            clientLabelControl.Text = clientType;
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.sessionTitleLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.gameTypeLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.clientTitleLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.playerTitleLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.playerLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.gameNameLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.sessionLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.clientLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.flowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // sessionTitleLabelControl
            // 
            this.sessionTitleLabelControl.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.sessionTitleLabelControl.Appearance.Options.UseFont = true;
            this.sessionTitleLabelControl.Location = new System.Drawing.Point(3, 41);
            this.sessionTitleLabelControl.Name = "sessionTitleLabelControl";
            this.sessionTitleLabelControl.Size = new System.Drawing.Size(46, 13);
            this.sessionTitleLabelControl.TabIndex = 20;
            this.sessionTitleLabelControl.Text = "Session:";
            // 
            // gameTypeLabelControl
            // 
            this.gameTypeLabelControl.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.gameTypeLabelControl.Appearance.Options.UseFont = true;
            this.gameTypeLabelControl.Location = new System.Drawing.Point(3, 22);
            this.gameTypeLabelControl.Name = "gameTypeLabelControl";
            this.gameTypeLabelControl.Size = new System.Drawing.Size(36, 13);
            this.gameTypeLabelControl.TabIndex = 21;
            this.gameTypeLabelControl.Text = "Game:";
            // 
            // clientTitleLabelControl
            // 
            this.clientTitleLabelControl.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.clientTitleLabelControl.Appearance.Options.UseFont = true;
            this.clientTitleLabelControl.Location = new System.Drawing.Point(3, 60);
            this.clientTitleLabelControl.Name = "clientTitleLabelControl";
            this.clientTitleLabelControl.Size = new System.Drawing.Size(35, 13);
            this.clientTitleLabelControl.TabIndex = 22;
            this.clientTitleLabelControl.Text = "Client:";
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.Controls.Add(this.playerTitleLabelControl);
            this.flowLayoutPanel.Controls.Add(this.playerLabelControl);
            this.flowLayoutPanel.Controls.Add(this.gameTypeLabelControl);
            this.flowLayoutPanel.Controls.Add(this.gameNameLabelControl);
            this.flowLayoutPanel.Controls.Add(this.sessionTitleLabelControl);
            this.flowLayoutPanel.Controls.Add(this.sessionLabelControl);
            this.flowLayoutPanel.Controls.Add(this.clientTitleLabelControl);
            this.flowLayoutPanel.Controls.Add(this.clientLabelControl);
            this.flowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Size = new System.Drawing.Size(93, 76);
            this.flowLayoutPanel.TabIndex = 23;
            // 
            // playerTitleLabelControl
            // 
            this.playerTitleLabelControl.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.playerTitleLabelControl.Appearance.Options.UseFont = true;
            this.playerTitleLabelControl.Location = new System.Drawing.Point(3, 3);
            this.playerTitleLabelControl.Name = "playerTitleLabelControl";
            this.playerTitleLabelControl.Size = new System.Drawing.Size(39, 13);
            this.playerTitleLabelControl.TabIndex = 0;
            this.playerTitleLabelControl.Text = "Player:";
            // 
            // playerLabelControl
            // 
            this.flowLayoutPanel.SetFlowBreak(this.playerLabelControl, true);
            this.playerLabelControl.Location = new System.Drawing.Point(48, 3);
            this.playerLabelControl.Name = "playerLabelControl";
            this.playerLabelControl.Size = new System.Drawing.Size(30, 13);
            this.playerLabelControl.TabIndex = 1;
            this.playerLabelControl.Text = "player";
            // 
            // gameNameLabelControl
            // 
            this.gameNameLabelControl.AllowHtmlString = true;
            this.gameNameLabelControl.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.False;
            this.flowLayoutPanel.SetFlowBreak(this.gameNameLabelControl, true);
            this.gameNameLabelControl.Location = new System.Drawing.Point(45, 22);
            this.gameNameLabelControl.Name = "gameNameLabelControl";
            this.gameNameLabelControl.Size = new System.Drawing.Size(26, 13);
            this.gameNameLabelControl.TabIndex = 23;
            this.gameNameLabelControl.Text = "game";
            // 
            // sessionLabelControl
            // 
            this.flowLayoutPanel.SetFlowBreak(this.sessionLabelControl, true);
            this.sessionLabelControl.Location = new System.Drawing.Point(55, 41);
            this.sessionLabelControl.Name = "sessionLabelControl";
            this.sessionLabelControl.Size = new System.Drawing.Size(35, 13);
            this.sessionLabelControl.TabIndex = 24;
            this.sessionLabelControl.Text = "session";
            // 
            // clientLabelControl
            // 
            this.flowLayoutPanel.SetFlowBreak(this.clientLabelControl, true);
            this.clientLabelControl.Location = new System.Drawing.Point(44, 60);
            this.clientLabelControl.Name = "clientLabelControl";
            this.clientLabelControl.Size = new System.Drawing.Size(25, 13);
            this.clientLabelControl.TabIndex = 25;
            this.clientLabelControl.Text = "client";
            // 
            // CaptchaInfoControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanel);
            this.Name = "CaptchaInfoControl";
            this.Size = new System.Drawing.Size(93, 76);
            this.flowLayoutPanel.ResumeLayout(false);
            this.flowLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components;
        private DevExpress.XtraEditors.LabelControl sessionTitleLabelControl;
        private DevExpress.XtraEditors.LabelControl gameTypeLabelControl;
        private DevExpress.XtraEditors.LabelControl clientTitleLabelControl;
        private FlowLayoutPanel flowLayoutPanel;
        private DevExpress.XtraEditors.LabelControl playerTitleLabelControl;
        private DevExpress.XtraEditors.LabelControl playerLabelControl;
        private DevExpress.XtraEditors.LabelControl gameNameLabelControl;
        private DevExpress.XtraEditors.LabelControl sessionLabelControl;
        private DevExpress.XtraEditors.LabelControl clientLabelControl;
    }
}
