namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList {
    partial class CloseContestForm {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.applyButton = new DevExpress.XtraEditors.SimpleButton();
            this.hideCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.topPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.questionLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.deactivateCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.closeCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.payCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.paytableTemplatesControl = new Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.PaytableTemplates.ContestPaytableTemplatesControl();
            this.totalPaidLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.payCashDropCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.settingLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.completeCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.bottomPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.validationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.hideCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.topPanelControl)).BeginInit();
            this.topPanelControl.SuspendLayout();
            this.flowLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deactivateCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.payCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.payCashDropCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.completeCheckEdit.Properties)).BeginInit();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bottomPanelControl)).BeginInit();
            this.bottomPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.validationProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(340, 0);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // applyButton
            // 
            this.applyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.applyButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.applyButton.Location = new System.Drawing.Point(259, 0);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(75, 23);
            this.applyButton.TabIndex = 2;
            this.applyButton.Text = "Apply";
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // hideCheckEdit
            // 
            this.hideCheckEdit.Location = new System.Drawing.Point(3, 224);
            this.hideCheckEdit.Name = "hideCheckEdit";
            this.hideCheckEdit.Properties.AutoWidth = true;
            this.hideCheckEdit.Properties.Caption = "Hide from website";
            this.hideCheckEdit.Size = new System.Drawing.Size(108, 19);
            this.hideCheckEdit.TabIndex = 9;
            // 
            // topPanelControl
            // 
            this.topPanelControl.AutoSize = true;
            this.topPanelControl.Controls.Add(this.flowLayoutPanel);
            this.topPanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topPanelControl.Location = new System.Drawing.Point(8, 8);
            this.topPanelControl.Name = "topPanelControl";
            this.topPanelControl.Size = new System.Drawing.Size(415, 258);
            this.topPanelControl.TabIndex = 4;
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.AutoSize = true;
            this.flowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel.Controls.Add(this.questionLabelControl);
            this.flowLayoutPanel.Controls.Add(this.deactivateCheckEdit);
            this.flowLayoutPanel.Controls.Add(this.closeCheckEdit);
            this.flowLayoutPanel.Controls.Add(this.payCheckEdit);
            this.flowLayoutPanel.Controls.Add(this.paytableTemplatesControl);
            this.flowLayoutPanel.Controls.Add(this.totalPaidLabelControl);
            this.flowLayoutPanel.Controls.Add(this.payCashDropCheckEdit);
            this.flowLayoutPanel.Controls.Add(this.settingLabelControl);
            this.flowLayoutPanel.Controls.Add(this.completeCheckEdit);
            this.flowLayoutPanel.Controls.Add(this.hideCheckEdit);
            this.flowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel.Location = new System.Drawing.Point(5, 5);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Size = new System.Drawing.Size(317, 246);
            this.flowLayoutPanel.TabIndex = 0;
            // 
            // questionLabelControl
            // 
            this.questionLabelControl.Location = new System.Drawing.Point(3, 3);
            this.questionLabelControl.Name = "questionLabelControl";
            this.questionLabelControl.Size = new System.Drawing.Size(172, 13);
            this.questionLabelControl.TabIndex = 0;
            this.questionLabelControl.Text = "Do you want to deactivate contest?";
            // 
            // deactivateCheckEdit
            // 
            this.deactivateCheckEdit.Location = new System.Drawing.Point(3, 22);
            this.deactivateCheckEdit.Name = "deactivateCheckEdit";
            this.deactivateCheckEdit.Properties.AutoWidth = true;
            this.deactivateCheckEdit.Properties.Caption = "Deactivate contest and pay prizes later";
            this.deactivateCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.deactivateCheckEdit.Properties.RadioGroupIndex = 0;
            this.deactivateCheckEdit.Size = new System.Drawing.Size(211, 19);
            this.deactivateCheckEdit.TabIndex = 1;
            this.deactivateCheckEdit.TabStop = false;
            // 
            // closeCheckEdit
            // 
            this.closeCheckEdit.Location = new System.Drawing.Point(3, 47);
            this.closeCheckEdit.Name = "closeCheckEdit";
            this.closeCheckEdit.Properties.AutoWidth = true;
            this.closeCheckEdit.Properties.Caption = "Close contest without paying prizes";
            this.closeCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.closeCheckEdit.Properties.RadioGroupIndex = 0;
            this.closeCheckEdit.Size = new System.Drawing.Size(192, 19);
            this.closeCheckEdit.TabIndex = 2;
            this.closeCheckEdit.TabStop = false;
            // 
            // payCheckEdit
            // 
            this.payCheckEdit.Location = new System.Drawing.Point(3, 72);
            this.payCheckEdit.Name = "payCheckEdit";
            this.payCheckEdit.Properties.AutoWidth = true;
            this.payCheckEdit.Properties.Caption = "Deactivate contest and pay prizes now by payout table";
            this.payCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.payCheckEdit.Properties.RadioGroupIndex = 0;
            this.payCheckEdit.Size = new System.Drawing.Size(288, 19);
            this.payCheckEdit.TabIndex = 3;
            this.payCheckEdit.TabStop = false;
            this.payCheckEdit.CheckedChanged += new System.EventHandler(this.payCheckEdit_CheckedChanged);
            // 
            // paytableTemplatesControl
            // 
            this.paytableTemplatesControl.Location = new System.Drawing.Point(3, 97);
            this.paytableTemplatesControl.Name = "paytableTemplatesControl";
            this.paytableTemplatesControl.Padding = new System.Windows.Forms.Padding(14, 0, 0, 0);
            this.paytableTemplatesControl.Size = new System.Drawing.Size(311, 26);
            this.paytableTemplatesControl.TabIndex = 4;
            // 
            // totalPaidLabelControl
            // 
            this.totalPaidLabelControl.Appearance.Image = global::Com.Torsatra.ServiceManager.Reports.Properties.Resources.info;
            this.totalPaidLabelControl.Appearance.Options.UseImage = true;
            this.totalPaidLabelControl.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.totalPaidLabelControl.Location = new System.Drawing.Point(3, 129);
            this.totalPaidLabelControl.Name = "totalPaidLabelControl";
            this.totalPaidLabelControl.Padding = new System.Windows.Forms.Padding(14, 0, 0, 0);
            this.totalPaidLabelControl.Size = new System.Drawing.Size(196, 20);
            this.totalPaidLabelControl.TabIndex = 5;
            this.totalPaidLabelControl.Text = "0.00 are currently paid by setting";
            // 
            // payCashDropCheckEdit
            // 
            this.payCashDropCheckEdit.Location = new System.Drawing.Point(3, 155);
            this.payCashDropCheckEdit.Name = "payCashDropCheckEdit";
            this.payCashDropCheckEdit.Properties.AutoWidth = true;
            this.payCashDropCheckEdit.Properties.Caption = "Close contest and pay 0.00 Jackpot to all online players";
            this.payCashDropCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.payCashDropCheckEdit.Properties.RadioGroupIndex = 0;
            this.payCashDropCheckEdit.Size = new System.Drawing.Size(289, 19);
            this.payCashDropCheckEdit.TabIndex = 6;
            this.payCashDropCheckEdit.TabStop = false;
            // 
            // settingLabelControl
            // 
            this.settingLabelControl.AllowHtmlString = true;
            this.settingLabelControl.Location = new System.Drawing.Point(3, 180);
            this.settingLabelControl.Name = "settingLabelControl";
            this.settingLabelControl.Padding = new System.Windows.Forms.Padding(17, 0, 0, 0);
            this.settingLabelControl.Size = new System.Drawing.Size(305, 13);
            this.settingLabelControl.TabIndex = 7;
            this.settingLabelControl.Text = "Jackpot will be immediately paid according to <href>contest setting</href>";
            this.settingLabelControl.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.settingLabelControl_HyperlinkClick);
            // 
            // completeCheckEdit
            // 
            this.completeCheckEdit.Location = new System.Drawing.Point(3, 199);
            this.completeCheckEdit.Name = "completeCheckEdit";
            this.completeCheckEdit.Properties.AutoWidth = true;
            this.completeCheckEdit.Properties.Caption = "Complete contest without paying prizes";
            this.completeCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.completeCheckEdit.Properties.RadioGroupIndex = 0;
            this.completeCheckEdit.Size = new System.Drawing.Size(211, 19);
            this.completeCheckEdit.TabIndex = 8;
            this.completeCheckEdit.TabStop = false;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.AutoSize = true;
            this.tableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.bottomPanelControl, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.topPanelControl, 0, 0);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.Padding = new System.Windows.Forms.Padding(5);
            this.tableLayoutPanel.RowCount = 2;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.Size = new System.Drawing.Size(431, 312);
            this.tableLayoutPanel.TabIndex = 6;
            // 
            // bottomPanelControl
            // 
            this.bottomPanelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.bottomPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.bottomPanelControl.Controls.Add(this.applyButton);
            this.bottomPanelControl.Controls.Add(this.cancelButton);
            this.bottomPanelControl.Location = new System.Drawing.Point(8, 276);
            this.bottomPanelControl.Name = "bottomPanelControl";
            this.bottomPanelControl.Size = new System.Drawing.Size(415, 23);
            this.bottomPanelControl.TabIndex = 7;
            // 
            // validationProvider
            // 
            this.validationProvider.ValidateHiddenControls = false;
            // 
            // CloseContestForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(431, 312);
            this.Controls.Add(this.tableLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "CloseContestForm";
            this.ShowIcon = false;
            this.Text = "Close Contest";
            this.Load += new System.EventHandler(this.CloseLeaderboardForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.hideCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.topPanelControl)).EndInit();
            this.topPanelControl.ResumeLayout(false);
            this.topPanelControl.PerformLayout();
            this.flowLayoutPanel.ResumeLayout(false);
            this.flowLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deactivateCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.payCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.payCashDropCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.completeCheckEdit.Properties)).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bottomPanelControl)).EndInit();
            this.bottomPanelControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.validationProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraEditors.SimpleButton applyButton;
        private DevExpress.XtraEditors.CheckEdit hideCheckEdit;
        private DevExpress.XtraEditors.PanelControl topPanelControl;
        private DevExpress.XtraEditors.CheckEdit payCashDropCheckEdit;
        private DevExpress.XtraEditors.CheckEdit payCheckEdit;
        private DevExpress.XtraEditors.CheckEdit closeCheckEdit;
        private DevExpress.XtraEditors.CheckEdit deactivateCheckEdit;
        private DevExpress.XtraEditors.LabelControl questionLabelControl;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;
        private DevExpress.XtraEditors.LabelControl totalPaidLabelControl;
        private DevExpress.XtraEditors.LabelControl settingLabelControl;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private PaytableTemplates.ContestPaytableTemplatesControl paytableTemplatesControl;
        private DevExpress.XtraEditors.PanelControl bottomPanelControl;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider validationProvider;
        private DevExpress.XtraEditors.CheckEdit completeCheckEdit;
    }
}
