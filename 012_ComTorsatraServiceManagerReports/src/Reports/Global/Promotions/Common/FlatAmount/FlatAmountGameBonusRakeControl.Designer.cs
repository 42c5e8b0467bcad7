namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.FlatAmount
{
    partial class FlatAmountGameBonusRakeControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.rakeHintLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.generateLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.releaseLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.rakeTextEdit = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rakeTextEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.rakeHintLabelControl);
            this.panelControl1.Controls.Add(this.generateLabelControl);
            this.panelControl1.Controls.Add(this.releaseLabelControl);
            this.panelControl1.Controls.Add(this.rakeTextEdit);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(9, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(348, 40);
            this.panelControl1.TabIndex = 0;
            // 
            // rakeHintLabelControl
            // 
            this.rakeHintLabelControl.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F);
            this.rakeHintLabelControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.rakeHintLabelControl.Appearance.Options.UseFont = true;
            this.rakeHintLabelControl.Appearance.Options.UseForeColor = true;
            this.rakeHintLabelControl.Location = new System.Drawing.Point(0, 0);
            this.rakeHintLabelControl.Name = "rakeHintLabelControl";
            this.rakeHintLabelControl.Size = new System.Drawing.Size(302, 11);
            this.rakeHintLabelControl.TabIndex = 9;
            this.rakeHintLabelControl.Text = "All generated rake will be converted to CUR to calculate release progress";
            // 
            // generateLabelControl
            // 
            this.generateLabelControl.AppearanceDisabled.ForeColor = System.Drawing.Color.Gray;
            this.generateLabelControl.AppearanceDisabled.Options.UseForeColor = true;
            this.generateLabelControl.Location = new System.Drawing.Point(17, 22);
            this.generateLabelControl.Margin = new System.Windows.Forms.Padding(17, 3, 3, 3);
            this.generateLabelControl.Name = "generateLabelControl";
            this.generateLabelControl.Size = new System.Drawing.Size(45, 13);
            this.generateLabelControl.TabIndex = 6;
            this.generateLabelControl.Text = "Generate";
            // 
            // releaseLabelControl
            // 
            this.releaseLabelControl.AppearanceDisabled.ForeColor = System.Drawing.Color.Gray;
            this.releaseLabelControl.AppearanceDisabled.Options.UseForeColor = true;
            this.releaseLabelControl.Location = new System.Drawing.Point(177, 22);
            this.releaseLabelControl.Name = "releaseLabelControl";
            this.releaseLabelControl.Size = new System.Drawing.Size(110, 13);
            this.releaseLabelControl.TabIndex = 5;
            this.releaseLabelControl.Text = "rake to release to cash";
            // 
            // rakeTextEdit
            // 
            this.rakeTextEdit.Location = new System.Drawing.Point(68, 19);
            this.rakeTextEdit.Name = "rakeTextEdit";
            this.rakeTextEdit.Size = new System.Drawing.Size(100, 20);
            this.rakeTextEdit.TabIndex = 4;
            // 
            // FlatAmountGameBonusRakeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl1);
            this.Name = "FlatAmountGameBonusRakeControl";
            this.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.Size = new System.Drawing.Size(357, 40);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rakeTextEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.TextEdit rakeTextEdit;
        private DevExpress.XtraEditors.LabelControl releaseLabelControl;
        private DevExpress.XtraEditors.LabelControl generateLabelControl;
        private DevExpress.XtraEditors.LabelControl rakeHintLabelControl;
    }
}
