namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.PartOfLbp
{
    partial class PartOfLbpGameBonusCPControl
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
            this.earnLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.releaseLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.compPointsTextEdit = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.compPointsTextEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // earnLabelControl
            // 
            this.earnLabelControl.AppearanceDisabled.ForeColor = System.Drawing.Color.Gray;
            this.earnLabelControl.AppearanceDisabled.Options.UseForeColor = true;
            this.earnLabelControl.Location = new System.Drawing.Point(11, 6);
            this.earnLabelControl.Name = "earnLabelControl";
            this.earnLabelControl.Size = new System.Drawing.Size(22, 13);
            this.earnLabelControl.TabIndex = 7;
            this.earnLabelControl.Text = "Earn";
            // 
            // releaseLabelControl
            // 
            this.releaseLabelControl.AppearanceDisabled.ForeColor = System.Drawing.Color.Gray;
            this.releaseLabelControl.AppearanceDisabled.Options.UseForeColor = true;
            this.releaseLabelControl.Location = new System.Drawing.Point(145, 4);
            this.releaseLabelControl.Name = "releaseLabelControl";
            this.releaseLabelControl.Size = new System.Drawing.Size(175, 13);
            this.releaseLabelControl.TabIndex = 6;
            this.releaseLabelControl.Text = "CP for <Amount> to release to cash";
            // 
            // compPointsTextEdit
            // 
            this.compPointsTextEdit.Location = new System.Drawing.Point(30, 1);
            this.compPointsTextEdit.Name = "compPointsTextEdit";
            this.compPointsTextEdit.Size = new System.Drawing.Size(100, 20);
            this.compPointsTextEdit.TabIndex = 5;
            // 
            // PartOfLbpGameBonusCPControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.earnLabelControl);
            this.Controls.Add(this.releaseLabelControl);
            this.Controls.Add(this.compPointsTextEdit);
            this.Name = "PartOfLbpGameBonusCPControl";
            this.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.Size = new System.Drawing.Size(317, 22);
            ((System.ComponentModel.ISupportInitialize)(this.compPointsTextEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl earnLabelControl;
        private DevExpress.XtraEditors.LabelControl releaseLabelControl;
        private DevExpress.XtraEditors.TextEdit compPointsTextEdit;
    }
}
