namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.PartOfLbp
{
    partial class PartOfLbpControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.rateLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.rateTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.inLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.walletsComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.rateTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.walletsComboBoxEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // rateLabelControl
            // 
            this.rateLabelControl.Location = new System.Drawing.Point(9, 6);
            this.rateLabelControl.Name = "rateLabelControl";
            this.rateLabelControl.Size = new System.Drawing.Size(73, 13);
            this.rateLabelControl.TabIndex = 0;
            this.rateLabelControl.Text = "Rate for 1 LBP:";
            // 
            // rateTextEdit
            // 
            this.rateTextEdit.Location = new System.Drawing.Point(88, 3);
            this.rateTextEdit.Name = "rateTextEdit";
            this.rateTextEdit.Size = new System.Drawing.Size(98, 20);
            this.rateTextEdit.TabIndex = 1;
            // 
            // inLabelControl
            // 
            this.inLabelControl.Location = new System.Drawing.Point(192, 6);
            this.inLabelControl.Name = "inLabelControl";
            this.inLabelControl.Size = new System.Drawing.Size(8, 13);
            this.inLabelControl.TabIndex = 2;
            this.inLabelControl.Text = "in";
            // 
            // walletsComboBoxEdit
            // 
            this.walletsComboBoxEdit.Location = new System.Drawing.Point(206, 3);
            this.walletsComboBoxEdit.Name = "walletsComboBoxEdit";
            this.walletsComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.walletsComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.walletsComboBoxEdit.Size = new System.Drawing.Size(111, 20);
            this.walletsComboBoxEdit.TabIndex = 3;
            // 
            // PartOfLbpControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.walletsComboBoxEdit);
            this.Controls.Add(this.inLabelControl);
            this.Controls.Add(this.rateTextEdit);
            this.Controls.Add(this.rateLabelControl);
            this.Name = "PartOfLbpControl";
            this.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.Size = new System.Drawing.Size(416, 26);
            ((System.ComponentModel.ISupportInitialize)(this.rateTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.walletsComboBoxEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl rateLabelControl;
        private DevExpress.XtraEditors.TextEdit rateTextEdit;
        private DevExpress.XtraEditors.LabelControl inLabelControl;
        private DevExpress.XtraEditors.ComboBoxEdit walletsComboBoxEdit;
    }
}
