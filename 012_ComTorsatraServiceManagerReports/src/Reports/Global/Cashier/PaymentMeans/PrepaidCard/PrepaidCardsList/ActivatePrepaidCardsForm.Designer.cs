namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList
{
    partial class ActivatePrepaidCardsForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.activateGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.paymentMethodPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.paymentMethodComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.warningLabel = new DevExpress.XtraEditors.LabelControl();
            this.paymentMethodLabel = new DevExpress.XtraEditors.LabelControl();
            this.infoPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.cardsLabel = new DevExpress.XtraEditors.LabelControl();
            this.ownerLabel = new DevExpress.XtraEditors.LabelControl();
            this.saveButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.rangesGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.ownerRangeLabel = new DevExpress.XtraEditors.LabelControl();
            this.prepaidCardsRangesControl = new PrepaidCardsRangesControl();
            ((System.ComponentModel.ISupportInitialize)(this.activateGroupControl)).BeginInit();
            this.activateGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.paymentMethodPanelControl)).BeginInit();
            this.paymentMethodPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.paymentMethodComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.infoPanelControl)).BeginInit();
            this.infoPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rangesGroupControl)).BeginInit();
            this.rangesGroupControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // activateGroupControl
            // 
            this.activateGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.activateGroupControl.Controls.Add(this.paymentMethodPanelControl);
            this.activateGroupControl.Controls.Add(this.infoPanelControl);
            this.activateGroupControl.Location = new System.Drawing.Point(12, 220);
            this.activateGroupControl.Name = "activateGroupControl";
            this.activateGroupControl.Size = new System.Drawing.Size(467, 113);
            this.activateGroupControl.TabIndex = 1;
            this.activateGroupControl.Text = "Activate Cards";
            // 
            // paymentMethodPanelControl
            // 
            this.paymentMethodPanelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.paymentMethodPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.paymentMethodPanelControl.Controls.Add(this.paymentMethodComboBoxEdit);
            this.paymentMethodPanelControl.Controls.Add(this.warningLabel);
            this.paymentMethodPanelControl.Controls.Add(this.paymentMethodLabel);
            this.paymentMethodPanelControl.Location = new System.Drawing.Point(7, 64);
            this.paymentMethodPanelControl.Name = "paymentMethodPanelControl";
            this.paymentMethodPanelControl.Size = new System.Drawing.Size(453, 43);
            this.paymentMethodPanelControl.TabIndex = 4;
            // 
            // paymentMethodComboBoxEdit
            // 
            this.paymentMethodComboBoxEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.paymentMethodComboBoxEdit.Location = new System.Drawing.Point(96, 20);
            this.paymentMethodComboBoxEdit.Name = "paymentMethodComboBoxEdit";
            this.paymentMethodComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.paymentMethodComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.paymentMethodComboBoxEdit.Size = new System.Drawing.Size(210, 20);
            this.paymentMethodComboBoxEdit.TabIndex = 2;
            // 
            // warningLabel
            // 
            this.warningLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.warningLabel.Location = new System.Drawing.Point(4, 1);
            this.warningLabel.Name = "warningLabel";
            this.warningLabel.Size = new System.Drawing.Size(278, 13);
            this.warningLabel.TabIndex = 0;
            this.warningLabel.Text = "Agents must contribute funds to ensure players\'s deposit.";
            // 
            // paymentMethodLabel
            // 
            this.paymentMethodLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.paymentMethodLabel.Location = new System.Drawing.Point(4, 23);
            this.paymentMethodLabel.Name = "paymentMethodLabel";
            this.paymentMethodLabel.Size = new System.Drawing.Size(81, 13);
            this.paymentMethodLabel.TabIndex = 1;
            this.paymentMethodLabel.Text = "Payment Method";
            // 
            // infoPanelControl
            // 
            this.infoPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.infoPanelControl.Controls.Add(this.cardsLabel);
            this.infoPanelControl.Controls.Add(this.ownerLabel);
            this.infoPanelControl.Location = new System.Drawing.Point(7, 25);
            this.infoPanelControl.Name = "infoPanelControl";
            this.infoPanelControl.Size = new System.Drawing.Size(453, 39);
            this.infoPanelControl.TabIndex = 5;
            // 
            // cardsLabel
            // 
            this.cardsLabel.Location = new System.Drawing.Point(3, 1);
            this.cardsLabel.Name = "cardsLabel";
            this.cardsLabel.Size = new System.Drawing.Size(51, 13);
            this.cardsLabel.TabIndex = 0;
            this.cardsLabel.Text = "cardsLabel";
            // 
            // ownerLabel
            // 
            this.ownerLabel.Location = new System.Drawing.Point(3, 20);
            this.ownerLabel.Name = "ownerLabel";
            this.ownerLabel.Size = new System.Drawing.Size(55, 13);
            this.ownerLabel.TabIndex = 1;
            this.ownerLabel.Text = "ownerLabel";
            // 
            // saveButton
            // 
            this.saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.saveButton.Location = new System.Drawing.Point(318, 348);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(80, 23);
            this.saveButton.TabIndex = 2;
            this.saveButton.Text = "Activate Cards";
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.Location = new System.Drawing.Point(404, 348);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // rangesGroupControl
            // 
            this.rangesGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rangesGroupControl.Controls.Add(this.ownerRangeLabel);
            this.rangesGroupControl.Controls.Add(this.prepaidCardsRangesControl);
            this.rangesGroupControl.Location = new System.Drawing.Point(12, 12);
            this.rangesGroupControl.Name = "rangesGroupControl";
            this.rangesGroupControl.Size = new System.Drawing.Size(467, 202);
            this.rangesGroupControl.TabIndex = 0;
            this.rangesGroupControl.Text = "Enter Prepaid cards range(s)";
            // 
            // ownerRangeLabel
            // 
            this.ownerRangeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ownerRangeLabel.Location = new System.Drawing.Point(5, 181);
            this.ownerRangeLabel.Name = "ownerRangeLabel";
            this.ownerRangeLabel.Size = new System.Drawing.Size(86, 13);
            this.ownerRangeLabel.TabIndex = 1;
            this.ownerRangeLabel.Text = "ownerRangeLabel";
            // 
            // prepaidCardsRangesControl
            // 
            this.prepaidCardsRangesControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.prepaidCardsRangesControl.Location = new System.Drawing.Point(2, 22);
            this.prepaidCardsRangesControl.Name = "prepaidCardsRangesControl";
            this.prepaidCardsRangesControl.Size = new System.Drawing.Size(464, 156);
            this.prepaidCardsRangesControl.TabIndex = 0;
            // 
            // ActivatePrepaidCardsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(491, 383);
            this.Controls.Add(this.rangesGroupControl);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.activateGroupControl);
            this.MaximizeBox = false;
            this.Name = "ActivatePrepaidCardsForm";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "ActivatePrepaidCardsForm";
            this.Load += new System.EventHandler(this.ActivatePrepaidCardsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.activateGroupControl)).EndInit();
            this.activateGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.paymentMethodPanelControl)).EndInit();
            this.paymentMethodPanelControl.ResumeLayout(false);
            this.paymentMethodPanelControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.paymentMethodComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.infoPanelControl)).EndInit();
            this.infoPanelControl.ResumeLayout(false);
            this.infoPanelControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rangesGroupControl)).EndInit();
            this.rangesGroupControl.ResumeLayout(false);
            this.rangesGroupControl.PerformLayout();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.GroupControl activateGroupControl;
        private DevExpress.XtraEditors.ComboBoxEdit paymentMethodComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl paymentMethodLabel;
        private DevExpress.XtraEditors.LabelControl warningLabel;
        private DevExpress.XtraEditors.LabelControl ownerLabel;
        private DevExpress.XtraEditors.LabelControl cardsLabel;
        private DevExpress.XtraEditors.SimpleButton saveButton;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraEditors.GroupControl rangesGroupControl;
        private PrepaidCardsRangesControl prepaidCardsRangesControl;
        private DevExpress.XtraEditors.PanelControl infoPanelControl;
        private DevExpress.XtraEditors.LabelControl ownerRangeLabel;
        private DevExpress.XtraEditors.PanelControl paymentMethodPanelControl;
    }
}
