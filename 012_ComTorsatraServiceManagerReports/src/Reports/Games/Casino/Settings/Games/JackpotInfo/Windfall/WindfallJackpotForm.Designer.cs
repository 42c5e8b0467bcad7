using DevExpress.XtraEditors;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Windfall
{
    partial class WindfallJackpotForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose ( bool disposing )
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
        private void InitializeComponent ()
        {
            this.jackpotNameTextLabelControl = new LabelControl();
            this.jackpotNameLabelControl = new LabelControl();
            this.labelControl3 = new LabelControl();
            this.jackpotCurrencyLabelControl = new LabelControl();
            this.labelControl5 = new LabelControl();
            this.currencyLabelControl = new LabelControl();
            this.editWindfallSettingsHyperLinkEdit = new DevExpress.XtraEditors.HyperLinkEdit();
            this.saveSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.closeSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.amountTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.commentMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl1 = new LabelControl();
            ((System.ComponentModel.ISupportInitialize) (this.editWindfallSettingsHyperLinkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.amountTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.commentMemoEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // jackpotNameTextLabelControl
            // 
            jackpotNameTextLabelControl.Location = new System.Drawing.Point(12, 9);
            jackpotNameTextLabelControl.Name = "jackpotNameTextLabelControl";
            jackpotNameTextLabelControl.Size = new System.Drawing.Size(71, 13);
            jackpotNameTextLabelControl.TabIndex = 0;
            jackpotNameTextLabelControl.Text = "Windfall name:";
            // 
            // jackpotNameLabelControl
            // 
            jackpotNameLabelControl.Location = new System.Drawing.Point(139, 9);
            jackpotNameLabelControl.Name = "jackpotNameLabelControl";
            jackpotNameLabelControl.Size = new System.Drawing.Size(62, 13);
            jackpotNameLabelControl.TabIndex = 1;
            jackpotNameLabelControl.Text = "jackpotName";
            // 
            // labelControl3
            // 
            labelControl3.Location = new System.Drawing.Point(12, 32);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(87, 13);
            labelControl3.TabIndex = 2;
            labelControl3.Text = "Windfall currency:";
            // 
            // jackpotCurrencyLabelControl
            // 
            jackpotCurrencyLabelControl.Location = new System.Drawing.Point(139, 32);
            jackpotCurrencyLabelControl.Name = "jackpotCurrencyLabelControl";
            jackpotCurrencyLabelControl.Size = new System.Drawing.Size(79, 13);
            jackpotCurrencyLabelControl.TabIndex = 3;
            jackpotCurrencyLabelControl.Text = "jackpotCurrency";
            // 
            // labelControl5
            // 
            labelControl5.Location = new System.Drawing.Point(12, 56);
            labelControl5.Name = "labelControl5";
            labelControl5.Size = new System.Drawing.Size(99, 13);
            labelControl5.TabIndex = 4;
            labelControl5.Text = "Current pot amount:";
            // 
            // currencyLabelControl
            // 
            currencyLabelControl.Location = new System.Drawing.Point(291, 56);
            currencyLabelControl.Name = "currencyLabelControl";
            currencyLabelControl.Size = new System.Drawing.Size(42, 13);
            currencyLabelControl.TabIndex = 6;
            currencyLabelControl.Text = "currency";
            // 
            // editWindfallSettingsHyperLinkEdit
            // 
            this.editWindfallSettingsHyperLinkEdit.EditValue = OPEN_WINDFALL_SETTINGS;
            this.editWindfallSettingsHyperLinkEdit.Location = new System.Drawing.Point(12, 140);
            this.editWindfallSettingsHyperLinkEdit.Name = "editWindfallSettingsHyperLinkEdit";
            this.editWindfallSettingsHyperLinkEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.editWindfallSettingsHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            this.editWindfallSettingsHyperLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.editWindfallSettingsHyperLinkEdit.Size = new System.Drawing.Size(118, 18);
            this.editWindfallSettingsHyperLinkEdit.TabIndex = 7;
            this.editWindfallSettingsHyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.editWindfallSettingsHyperLinkEdit_OpenLink);
            // 
            // saveSimpleButton
            // 
            this.saveSimpleButton.Location = new System.Drawing.Point(177, 163);
            this.saveSimpleButton.Name = "saveSimpleButton";
            this.saveSimpleButton.Size = new System.Drawing.Size(75, 23);
            this.saveSimpleButton.TabIndex = 8;
            this.saveSimpleButton.Text = "Adjust";
            this.saveSimpleButton.Click += new System.EventHandler(this.saveSimpleButton_Click);
            // 
            // closeSimpleButton
            // 
            this.closeSimpleButton.Location = new System.Drawing.Point(258, 163);
            this.closeSimpleButton.Name = "closeSimpleButton";
            this.closeSimpleButton.Size = new System.Drawing.Size(75, 23);
            this.closeSimpleButton.TabIndex = 9;
            this.closeSimpleButton.Text = "Close";
            this.closeSimpleButton.Click += new System.EventHandler(this.closeSimpleButton_Click);
            // 
            // amountTextEdit
            // 
            this.amountTextEdit.Location = new System.Drawing.Point(139, 53);
            this.amountTextEdit.Name = "amountTextEdit";
            this.amountTextEdit.Size = new System.Drawing.Size(146, 20);
            this.amountTextEdit.TabIndex = 5;
            // 
            // commentMemoEdit
            // 
            this.commentMemoEdit.Location = new System.Drawing.Point(139, 79);
            this.commentMemoEdit.Name = "commentMemoEdit";
            this.commentMemoEdit.Properties.MaxLength = 256;
            this.commentMemoEdit.Size = new System.Drawing.Size(194, 54);
            this.commentMemoEdit.TabIndex = 10;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 80);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(49, 13);
            this.labelControl1.TabIndex = 11;
            this.labelControl1.Text = "Comment:";
            // 
            // WindfallJackpotForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(345, 198);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.commentMemoEdit);
            this.Controls.Add(this.amountTextEdit);
            this.Controls.Add(this.closeSimpleButton);
            this.Controls.Add(this.saveSimpleButton);
            this.Controls.Add(this.editWindfallSettingsHyperLinkEdit);
            this.Controls.Add(currencyLabelControl);
            this.Controls.Add(labelControl5);
            this.Controls.Add(jackpotCurrencyLabelControl);
            this.Controls.Add(labelControl3);
            this.Controls.Add(jackpotNameLabelControl);
            this.Controls.Add(jackpotNameTextLabelControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "WindfallJackpotForm";
            this.ShowIcon = false;
            this.Text = "Windfall pot adjustment";
            ((System.ComponentModel.ISupportInitialize) (this.editWindfallSettingsHyperLinkEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.amountTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.commentMemoEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private LabelControl jackpotNameTextLabelControl;
        private LabelControl jackpotNameLabelControl;
        private LabelControl labelControl3;
        private LabelControl jackpotCurrencyLabelControl;
        private LabelControl labelControl5;
        private LabelControl currencyLabelControl;
        private DevExpress.XtraEditors.HyperLinkEdit editWindfallSettingsHyperLinkEdit;
        private DevExpress.XtraEditors.SimpleButton saveSimpleButton;
        private DevExpress.XtraEditors.SimpleButton closeSimpleButton;
        private DevExpress.XtraEditors.TextEdit amountTextEdit;
        private DevExpress.XtraEditors.MemoEdit commentMemoEdit;
        private DevExpress.XtraEditors.LabelControl labelControl1;
    }
}
