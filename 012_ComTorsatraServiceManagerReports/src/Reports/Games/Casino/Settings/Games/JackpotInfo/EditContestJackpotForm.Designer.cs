namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo
{
    partial class EditContestJackpotForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.closeButton = new DevExpress.XtraEditors.SimpleButton();
            this.adjustButton = new DevExpress.XtraEditors.SimpleButton();
            this.settingsGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.currentAmountCurrencyLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.currentAmountLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.currentAmountTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.editLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.editHyperLinkEdit = new DevExpress.XtraEditors.HyperLinkEdit();
            this.useLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.maxFeeLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.feeLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.nameLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.currencyLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.maxFeeTitleLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.feeTitleLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.currencyTitleLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.nameTitleLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.commentMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.settingsGroupControl)).BeginInit();
            this.settingsGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.currentAmountTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editHyperLinkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.commentMemoEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.Location = new System.Drawing.Point(297, 268);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 0;
            this.closeButton.Text = "Close";
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // adjustButton
            // 
            this.adjustButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.adjustButton.Location = new System.Drawing.Point(216, 268);
            this.adjustButton.Name = "adjustButton";
            this.adjustButton.Size = new System.Drawing.Size(75, 23);
            this.adjustButton.TabIndex = 1;
            this.adjustButton.Text = "Adjust";
            this.adjustButton.Click += new System.EventHandler(this.adjustButton_Click);
            // 
            // settingsGroupControl
            // 
            this.settingsGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.settingsGroupControl.Controls.Add(this.currentAmountCurrencyLabelControl);
            this.settingsGroupControl.Controls.Add(this.currentAmountLabelControl);
            this.settingsGroupControl.Controls.Add(this.currentAmountTextEdit);
            this.settingsGroupControl.Controls.Add(this.editLabelControl);
            this.settingsGroupControl.Controls.Add(this.editHyperLinkEdit);
            this.settingsGroupControl.Controls.Add(this.useLabelControl);
            this.settingsGroupControl.Controls.Add(this.maxFeeLabelControl);
            this.settingsGroupControl.Controls.Add(this.feeLabelControl);
            this.settingsGroupControl.Controls.Add(this.nameLabelControl);
            this.settingsGroupControl.Controls.Add(this.currencyLabelControl);
            this.settingsGroupControl.Controls.Add(this.maxFeeTitleLabelControl);
            this.settingsGroupControl.Controls.Add(this.feeTitleLabelControl);
            this.settingsGroupControl.Controls.Add(this.currencyTitleLabelControl);
            this.settingsGroupControl.Controls.Add(this.nameTitleLabelControl);
            this.settingsGroupControl.Location = new System.Drawing.Point(12, 12);
            this.settingsGroupControl.Name = "settingsGroupControl";
            this.settingsGroupControl.Size = new System.Drawing.Size(359, 157);
            this.settingsGroupControl.TabIndex = 2;
            this.settingsGroupControl.Text = "Jackpot Settings";
            // 
            // currentAmountCurrencyLabelControl
            // 
            this.currentAmountCurrencyLabelControl.Location = new System.Drawing.Point(259, 131);
            this.currentAmountCurrencyLabelControl.Name = "currentAmountCurrencyLabelControl";
            this.currentAmountCurrencyLabelControl.Size = new System.Drawing.Size(21, 13);
            this.currentAmountCurrencyLabelControl.TabIndex = 13;
            this.currentAmountCurrencyLabelControl.Text = "CUR";
            // 
            // currentAmountLabelControl
            // 
            this.currentAmountLabelControl.Location = new System.Drawing.Point(6, 131);
            this.currentAmountLabelControl.Name = "currentAmountLabelControl";
            this.currentAmountLabelControl.Size = new System.Drawing.Size(118, 13);
            this.currentAmountLabelControl.TabIndex = 12;
            this.currentAmountLabelControl.Text = "Current jackpot amount:";
            // 
            // currentAmountTextEdit
            // 
            this.currentAmountTextEdit.Location = new System.Drawing.Point(130, 128);
            this.currentAmountTextEdit.Name = "currentAmountTextEdit";
            this.currentAmountTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.currentAmountTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.currentAmountTextEdit.Size = new System.Drawing.Size(123, 20);
            this.currentAmountTextEdit.TabIndex = 11;
            this.currentAmountTextEdit.EditValueChanged += new System.EventHandler(this.currentAmountTextEdit_EditValueChanged);
            // 
            // editLabelControl
            // 
            this.editLabelControl.Location = new System.Drawing.Point(141, 105);
            this.editLabelControl.Name = "editLabelControl";
            this.editLabelControl.Size = new System.Drawing.Size(177, 13);
            this.editLabelControl.TabIndex = 10;
            this.editLabelControl.Text = "form to change jackpot fee structure";
            // 
            // editHyperLinkEdit
            // 
            this.editHyperLinkEdit.EditValue = "Edit contest setting";
            this.editHyperLinkEdit.Location = new System.Drawing.Point(43, 103);
            this.editHyperLinkEdit.Name = "editHyperLinkEdit";
            this.editHyperLinkEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.editHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            this.editHyperLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.editHyperLinkEdit.Size = new System.Drawing.Size(99, 18);
            this.editHyperLinkEdit.TabIndex = 9;
            this.editHyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.editHyperLinkEdit_OpenLink);
            // 
            // useLabelControl
            // 
            this.useLabelControl.Location = new System.Drawing.Point(17, 105);
            this.useLabelControl.Name = "useLabelControl";
            this.useLabelControl.Size = new System.Drawing.Size(27, 13);
            this.useLabelControl.TabIndex = 8;
            this.useLabelControl.Text = "* Use";
            // 
            // maxFeeLabelControl
            // 
            this.maxFeeLabelControl.Location = new System.Drawing.Point(98, 85);
            this.maxFeeLabelControl.Name = "maxFeeLabelControl";
            this.maxFeeLabelControl.Size = new System.Drawing.Size(39, 13);
            this.maxFeeLabelControl.TabIndex = 7;
            this.maxFeeLabelControl.Text = "max fee";
            // 
            // feeLabelControl
            // 
            this.feeLabelControl.Location = new System.Drawing.Point(98, 65);
            this.feeLabelControl.Name = "feeLabelControl";
            this.feeLabelControl.Size = new System.Drawing.Size(16, 13);
            this.feeLabelControl.TabIndex = 6;
            this.feeLabelControl.Text = "fee";
            // 
            // nameLabelControl
            // 
            this.nameLabelControl.Location = new System.Drawing.Point(98, 25);
            this.nameLabelControl.Name = "nameLabelControl";
            this.nameLabelControl.Size = new System.Drawing.Size(26, 13);
            this.nameLabelControl.TabIndex = 5;
            this.nameLabelControl.Text = "name";
            // 
            // currencyLabelControl
            // 
            this.currencyLabelControl.Location = new System.Drawing.Point(98, 45);
            this.currencyLabelControl.Name = "currencyLabelControl";
            this.currencyLabelControl.Size = new System.Drawing.Size(42, 13);
            this.currencyLabelControl.TabIndex = 4;
            this.currencyLabelControl.Text = "currency";
            // 
            // maxFeeTitleLabelControl
            // 
            this.maxFeeTitleLabelControl.Location = new System.Drawing.Point(6, 85);
            this.maxFeeTitleLabelControl.Name = "maxFeeTitleLabelControl";
            this.maxFeeTitleLabelControl.Size = new System.Drawing.Size(43, 13);
            this.maxFeeTitleLabelControl.TabIndex = 3;
            this.maxFeeTitleLabelControl.Text = "Max fee:";
            // 
            // feeTitleLabelControl
            // 
            this.feeTitleLabelControl.Location = new System.Drawing.Point(6, 65);
            this.feeTitleLabelControl.Name = "feeTitleLabelControl";
            this.feeTitleLabelControl.Size = new System.Drawing.Size(69, 13);
            this.feeTitleLabelControl.TabIndex = 2;
            this.feeTitleLabelControl.Text = "Fee structure:";
            // 
            // currencyTitleLabelControl
            // 
            this.currencyTitleLabelControl.Location = new System.Drawing.Point(6, 45);
            this.currencyTitleLabelControl.Name = "currencyTitleLabelControl";
            this.currencyTitleLabelControl.Size = new System.Drawing.Size(86, 13);
            this.currencyTitleLabelControl.TabIndex = 1;
            this.currencyTitleLabelControl.Text = "Jackpot currency:";
            // 
            // nameTitleLabelControl
            // 
            this.nameTitleLabelControl.Location = new System.Drawing.Point(6, 25);
            this.nameTitleLabelControl.Name = "nameTitleLabelControl";
            this.nameTitleLabelControl.Size = new System.Drawing.Size(70, 13);
            this.nameTitleLabelControl.TabIndex = 0;
            this.nameTitleLabelControl.Text = "Jackpot name:";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(15, 176);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(49, 13);
            this.labelControl1.TabIndex = 13;
            this.labelControl1.Text = "Comment:";
            // 
            // commentMemoEdit
            // 
            this.commentMemoEdit.Location = new System.Drawing.Point(142, 175);
            this.commentMemoEdit.Name = "commentMemoEdit";
            this.commentMemoEdit.Properties.MaxLength = 256;
            this.commentMemoEdit.Size = new System.Drawing.Size(229, 54);
            this.commentMemoEdit.TabIndex = 12;
            // 
            // EditContestJackpotForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 303);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.commentMemoEdit);
            this.Controls.Add(this.settingsGroupControl);
            this.Controls.Add(this.adjustButton);
            this.Controls.Add(this.closeButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "EditContestJackpotForm";
            this.ShowIcon = false;
            this.Text = "EditContestJackpotForm";
            this.Load += new System.EventHandler(this.EditContestJackpotForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.settingsGroupControl)).EndInit();
            this.settingsGroupControl.ResumeLayout(false);
            this.settingsGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.currentAmountTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editHyperLinkEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.commentMemoEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton closeButton;
        private DevExpress.XtraEditors.SimpleButton adjustButton;
        private DevExpress.XtraEditors.GroupControl settingsGroupControl;
        private DevExpress.XtraEditors.LabelControl maxFeeLabelControl;
        private DevExpress.XtraEditors.LabelControl feeLabelControl;
        private DevExpress.XtraEditors.LabelControl nameLabelControl;
        private DevExpress.XtraEditors.LabelControl currencyLabelControl;
        private DevExpress.XtraEditors.LabelControl maxFeeTitleLabelControl;
        private DevExpress.XtraEditors.LabelControl feeTitleLabelControl;
        private DevExpress.XtraEditors.LabelControl currencyTitleLabelControl;
        private DevExpress.XtraEditors.LabelControl nameTitleLabelControl;
        private DevExpress.XtraEditors.LabelControl useLabelControl;
        private DevExpress.XtraEditors.HyperLinkEdit editHyperLinkEdit;
        private DevExpress.XtraEditors.LabelControl editLabelControl;
        private DevExpress.XtraEditors.LabelControl currentAmountCurrencyLabelControl;
        private DevExpress.XtraEditors.LabelControl currentAmountLabelControl;
        private DevExpress.XtraEditors.TextEdit currentAmountTextEdit;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.MemoEdit commentMemoEdit;
    }
}
