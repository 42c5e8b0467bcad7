using System.ComponentModel;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.Lottery {
    partial class PayLotteryPrizeControl {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.ownerInfoPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.phoneLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.winnerLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.phoneTextLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.winnerTexLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.prizePanelControl = new DevExpress.XtraEditors.PanelControl();
            this.payPrizeSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.prizeTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.prizeDescriptionLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.showPlayersHyperLinkEdit = new DevExpress.XtraEditors.HyperLinkEdit();
            this.ticketsLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.unavailableLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.dxValidationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider();
            ((System.ComponentModel.ISupportInitialize)(this.ownerInfoPanelControl)).BeginInit();
            this.ownerInfoPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.prizePanelControl)).BeginInit();
            this.prizePanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.prizeTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.showPlayersHyperLinkEdit.Properties)).BeginInit();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // ownerInfoPanelControl
            // 
            this.ownerInfoPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.ownerInfoPanelControl.Controls.Add(this.phoneLabelControl);
            this.ownerInfoPanelControl.Controls.Add(this.winnerLabelControl);
            this.ownerInfoPanelControl.Controls.Add(this.phoneTextLabelControl);
            this.ownerInfoPanelControl.Controls.Add(this.winnerTexLabelControl);
            this.ownerInfoPanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ownerInfoPanelControl.Location = new System.Drawing.Point(0, 63);
            this.ownerInfoPanelControl.Margin = new System.Windows.Forms.Padding(0);
            this.ownerInfoPanelControl.Name = "ownerInfoPanelControl";
            this.ownerInfoPanelControl.Size = new System.Drawing.Size(306, 57);
            this.ownerInfoPanelControl.TabIndex = 0;
            // 
            // phoneLabelControl
            // 
            this.phoneLabelControl.Appearance.ForeColor = System.Drawing.Color.Green;
            this.phoneLabelControl.Location = new System.Drawing.Point(62, 40);
            this.phoneLabelControl.Name = "phoneLabelControl";
            this.phoneLabelControl.Size = new System.Drawing.Size(35, 16);
            this.phoneLabelControl.TabIndex = 5;
            this.phoneLabelControl.Text = "phone";
            // 
            // winnerLabelControl
            // 
            this.winnerLabelControl.AllowHtmlString = true;
            this.winnerLabelControl.Appearance.ForeColor = System.Drawing.Color.Green;
            this.winnerLabelControl.Location = new System.Drawing.Point(62, 3);
            this.winnerLabelControl.Name = "winnerLabelControl";
            this.winnerLabelControl.Size = new System.Drawing.Size(39, 16);
            this.winnerLabelControl.TabIndex = 1;
            this.winnerLabelControl.Text = "winner";
            // 
            // phoneTextLabelControl
            // 
            this.phoneTextLabelControl.Appearance.ForeColor = System.Drawing.Color.Green;
            this.phoneTextLabelControl.Location = new System.Drawing.Point(4, 40);
            this.phoneTextLabelControl.Name = "phoneTextLabelControl";
            this.phoneTextLabelControl.Size = new System.Drawing.Size(40, 16);
            this.phoneTextLabelControl.TabIndex = 4;
            this.phoneTextLabelControl.Text = "Phone:";
            // 
            // winnerTexLabelControl
            // 
            this.winnerTexLabelControl.Appearance.ForeColor = System.Drawing.Color.Green;
            this.winnerTexLabelControl.Location = new System.Drawing.Point(4, 3);
            this.winnerTexLabelControl.Name = "winnerTexLabelControl";
            this.winnerTexLabelControl.Size = new System.Drawing.Size(46, 16);
            this.winnerTexLabelControl.TabIndex = 0;
            this.winnerTexLabelControl.Text = "Winner:";
            // 
            // prizePanelControl
            // 
            this.prizePanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.prizePanelControl.Controls.Add(this.payPrizeSimpleButton);
            this.prizePanelControl.Controls.Add(this.prizeTextEdit);
            this.prizePanelControl.Controls.Add(this.prizeDescriptionLabelControl);
            this.prizePanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.prizePanelControl.Location = new System.Drawing.Point(0, 138);
            this.prizePanelControl.Margin = new System.Windows.Forms.Padding(0);
            this.prizePanelControl.Name = "prizePanelControl";
            this.prizePanelControl.Size = new System.Drawing.Size(306, 161);
            this.prizePanelControl.TabIndex = 2;
            // 
            // payPrizeSimpleButton
            // 
            this.payPrizeSimpleButton.Location = new System.Drawing.Point(111, 59);
            this.payPrizeSimpleButton.Name = "payPrizeSimpleButton";
            this.payPrizeSimpleButton.Size = new System.Drawing.Size(83, 23);
            this.payPrizeSimpleButton.TabIndex = 2;
            this.payPrizeSimpleButton.Text = "Pay prize";
            this.payPrizeSimpleButton.Click += new System.EventHandler(this.payPrizeSimpleButton_Click);
            // 
            // prizeTextEdit
            // 
            this.prizeTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.prizeTextEdit.Location = new System.Drawing.Point(4, 28);
            this.prizeTextEdit.Name = "prizeTextEdit";
            this.prizeTextEdit.Size = new System.Drawing.Size(297, 20);
            this.prizeTextEdit.TabIndex = 1;
            this.prizeTextEdit.Validated += new System.EventHandler(this.prizeTextEdit_Validated);
            // 
            // prizeDescriptionLabelControl
            // 
            this.prizeDescriptionLabelControl.Location = new System.Drawing.Point(4, 9);
            this.prizeDescriptionLabelControl.Name = "prizeDescriptionLabelControl";
            this.prizeDescriptionLabelControl.Size = new System.Drawing.Size(82, 13);
            this.prizeDescriptionLabelControl.TabIndex = 0;
            this.prizeDescriptionLabelControl.Text = "Prize description:";
            // 
            // showPlayersHyperLinkEdit
            // 
            this.showPlayersHyperLinkEdit.EditValue = "Show players";
            this.showPlayersHyperLinkEdit.Location = new System.Drawing.Point(0, 120);
            this.showPlayersHyperLinkEdit.Margin = new System.Windows.Forms.Padding(0);
            this.showPlayersHyperLinkEdit.Name = "showPlayersHyperLinkEdit";
            this.showPlayersHyperLinkEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.showPlayersHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            this.showPlayersHyperLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.showPlayersHyperLinkEdit.Size = new System.Drawing.Size(75, 18);
            this.showPlayersHyperLinkEdit.TabIndex = 1;
            this.showPlayersHyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.showPlayersHyperLinkEdit_OpenLink);
            // 
            // ticketsLabelControl
            // 
            this.ticketsLabelControl.Appearance.FontSizeDelta = 2;
            this.ticketsLabelControl.Appearance.ForeColor = System.Drawing.Color.Green;
            this.ticketsLabelControl.Location = new System.Drawing.Point(3, 41);
            this.ticketsLabelControl.Name = "ticketsLabelControl";
            this.ticketsLabelControl.Size = new System.Drawing.Size(44, 19);
            this.ticketsLabelControl.TabIndex = 0;
            this.ticketsLabelControl.Text = "tickets";
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.prizePanelControl, 0, 4);
            this.tableLayoutPanel.Controls.Add(this.ticketsLabelControl, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.ownerInfoPanelControl, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.showPlayersHyperLinkEdit, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.unavailableLabelControl, 0, 0);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 5;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(306, 225);
            this.tableLayoutPanel.TabIndex = 2;
            // 
            // unavailableLabelControl
            // 
            this.unavailableLabelControl.AllowHtmlString = true;
            this.unavailableLabelControl.Appearance.FontSizeDelta = 2;
            this.unavailableLabelControl.Appearance.ForeColor = System.Drawing.Color.Red;
            this.unavailableLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.unavailableLabelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.unavailableLabelControl.Location = new System.Drawing.Point(3, 3);
            this.unavailableLabelControl.Name = "unavailableLabelControl";
            this.unavailableLabelControl.Size = new System.Drawing.Size(300, 32);
            this.unavailableLabelControl.TabIndex = 3;
            this.unavailableLabelControl.Text = "Lottery is unavailable for player.\r\nPay prize anyway?";
            // 
            // dxValidationProvider
            // 
            this.dxValidationProvider.ValidateHiddenControls = false;
            // 
            // PayLotteryPrizeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "PayLotteryPrizeControl";
            this.Size = new System.Drawing.Size(306, 225);
            ((System.ComponentModel.ISupportInitialize)(this.ownerInfoPanelControl)).EndInit();
            this.ownerInfoPanelControl.ResumeLayout(false);
            this.ownerInfoPanelControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.prizePanelControl)).EndInit();
            this.prizePanelControl.ResumeLayout(false);
            this.prizePanelControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.prizeTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.showPlayersHyperLinkEdit.Properties)).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl ownerInfoPanelControl;
        private DevExpress.XtraEditors.LabelControl phoneLabelControl;
        private DevExpress.XtraEditors.LabelControl winnerLabelControl;
        private DevExpress.XtraEditors.LabelControl phoneTextLabelControl;
        private DevExpress.XtraEditors.LabelControl winnerTexLabelControl;
        private DevExpress.XtraEditors.PanelControl prizePanelControl;
        private DevExpress.XtraEditors.SimpleButton payPrizeSimpleButton;
        private DevExpress.XtraEditors.TextEdit prizeTextEdit;
        private DevExpress.XtraEditors.LabelControl prizeDescriptionLabelControl;
        private DevExpress.XtraEditors.HyperLinkEdit showPlayersHyperLinkEdit;
        private DevExpress.XtraEditors.LabelControl ticketsLabelControl;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider;
        private DevExpress.XtraEditors.LabelControl unavailableLabelControl;
    }
}
