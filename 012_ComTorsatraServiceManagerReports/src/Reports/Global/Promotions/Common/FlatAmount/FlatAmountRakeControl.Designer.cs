namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.FlatAmount
{
    partial class FlatAmountRakeControl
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
            this.partialCompPointsPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.partialCompPointsTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.partialCompPointsLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.bonusPartTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.currencyLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.compointsPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.compPointsTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.compPointsLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.earnCompPointsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.earnPartialCompPointsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.rakeLabelControl = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.partialCompPointsPanelControl)).BeginInit();
            this.partialCompPointsPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.partialCompPointsTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bonusPartTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.compointsPanelControl)).BeginInit();
            this.compointsPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.compPointsTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.earnCompPointsCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.earnPartialCompPointsCheckEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // partialCompPointsPanelControl
            // 
            this.partialCompPointsPanelControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.partialCompPointsPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.partialCompPointsPanelControl.Controls.Add(this.partialCompPointsTextEdit);
            this.partialCompPointsPanelControl.Controls.Add(this.partialCompPointsLabelControl);
            this.partialCompPointsPanelControl.Controls.Add(this.bonusPartTextEdit);
            this.partialCompPointsPanelControl.Controls.Add(this.currencyLabelControl);
            this.partialCompPointsPanelControl.Location = new System.Drawing.Point(90, 44);
            this.partialCompPointsPanelControl.Name = "partialCompPointsPanelControl";
            this.partialCompPointsPanelControl.Size = new System.Drawing.Size(382, 25);
            this.partialCompPointsPanelControl.TabIndex = 7;
            this.partialCompPointsPanelControl.UseDisabledStatePainter = false;
            // 
            // partialCompPointsTextEdit
            // 
            this.partialCompPointsTextEdit.Location = new System.Drawing.Point(1, 0);
            this.partialCompPointsTextEdit.Name = "partialCompPointsTextEdit";
            this.partialCompPointsTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.partialCompPointsTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.partialCompPointsTextEdit.Size = new System.Drawing.Size(98, 20);
            this.partialCompPointsTextEdit.TabIndex = 0;
            // 
            // partialCompPointsLabelControl
            // 
            this.partialCompPointsLabelControl.Location = new System.Drawing.Point(105, 3);
            this.partialCompPointsLabelControl.Name = "partialCompPointsLabelControl";
            this.partialCompPointsLabelControl.Size = new System.Drawing.Size(67, 13);
            this.partialCompPointsLabelControl.TabIndex = 1;
            this.partialCompPointsLabelControl.Text = "rake to unlock";
            // 
            // bonusPartTextEdit
            // 
            this.bonusPartTextEdit.Location = new System.Drawing.Point(183, 0);
            this.bonusPartTextEdit.Name = "bonusPartTextEdit";
            this.bonusPartTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.bonusPartTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.bonusPartTextEdit.Size = new System.Drawing.Size(98, 20);
            this.bonusPartTextEdit.TabIndex = 2;
            // 
            // currencyLabelControl
            // 
            this.currencyLabelControl.Location = new System.Drawing.Point(287, 3);
            this.currencyLabelControl.Name = "currencyLabelControl";
            this.currencyLabelControl.Size = new System.Drawing.Size(42, 13);
            this.currencyLabelControl.TabIndex = 3;
            this.currencyLabelControl.Text = "of bonus";
            // 
            // compointsPanelControl
            // 
            this.compointsPanelControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.compointsPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.compointsPanelControl.Controls.Add(this.compPointsTextEdit);
            this.compointsPanelControl.Controls.Add(this.compPointsLabelControl);
            this.compointsPanelControl.Location = new System.Drawing.Point(90, 19);
            this.compointsPanelControl.Name = "compointsPanelControl";
            this.compointsPanelControl.Size = new System.Drawing.Size(382, 24);
            this.compointsPanelControl.TabIndex = 5;
            this.compointsPanelControl.UseDisabledStatePainter = false;
            // 
            // compPointsTextEdit
            // 
            this.compPointsTextEdit.Location = new System.Drawing.Point(1, 0);
            this.compPointsTextEdit.Name = "compPointsTextEdit";
            this.compPointsTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.compPointsTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.compPointsTextEdit.Size = new System.Drawing.Size(98, 20);
            this.compPointsTextEdit.TabIndex = 0;
            // 
            // compPointsLabelControl
            // 
            this.compPointsLabelControl.Location = new System.Drawing.Point(105, 3);
            this.compPointsLabelControl.Name = "compPointsLabelControl";
            this.compPointsLabelControl.Size = new System.Drawing.Size(130, 13);
            this.compPointsLabelControl.TabIndex = 1;
            this.compPointsLabelControl.Text = "rake to unlock whole bonus";
            // 
            // earnCompPointsCheckEdit
            // 
            this.earnCompPointsCheckEdit.EditValue = true;
            this.earnCompPointsCheckEdit.Location = new System.Drawing.Point(17, 19);
            this.earnCompPointsCheckEdit.Margin = new System.Windows.Forms.Padding(17, 3, 3, 3);
            this.earnCompPointsCheckEdit.Name = "earnCompPointsCheckEdit";
            this.earnCompPointsCheckEdit.Properties.AutoWidth = true;
            this.earnCompPointsCheckEdit.Properties.Caption = "Generate";
            this.earnCompPointsCheckEdit.Properties.CheckStyle = (DevExpress.XtraEditors.Controls.CheckStyles)(-1);
            this.earnCompPointsCheckEdit.Size = new System.Drawing.Size(68, 20);
            this.earnCompPointsCheckEdit.TabIndex = 4;
            // 
            // earnPartialCompPointsCheckEdit
            // 
            this.earnPartialCompPointsCheckEdit.Location = new System.Drawing.Point(17, 44);
            this.earnPartialCompPointsCheckEdit.Name = "earnPartialCompPointsCheckEdit";
            this.earnPartialCompPointsCheckEdit.Properties.AutoWidth = true;
            this.earnPartialCompPointsCheckEdit.Properties.Caption = "Generate";
            this.earnPartialCompPointsCheckEdit.Properties.CheckStyle = (DevExpress.XtraEditors.Controls.CheckStyles)(-1);
            this.earnPartialCompPointsCheckEdit.Size = new System.Drawing.Size(68, 20);
            this.earnPartialCompPointsCheckEdit.TabIndex = 6;
            this.earnPartialCompPointsCheckEdit.TabStop = false;
            // 
            // rakeLabelControl
            // 
            this.rakeLabelControl.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F);
            this.rakeLabelControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.rakeLabelControl.Appearance.Options.UseFont = true;
            this.rakeLabelControl.Appearance.Options.UseForeColor = true;
            this.rakeLabelControl.Location = new System.Drawing.Point(0, 0);
            this.rakeLabelControl.Name = "rakeLabelControl";
            this.rakeLabelControl.Size = new System.Drawing.Size(299, 11);
            this.rakeLabelControl.TabIndex = 8;
            this.rakeLabelControl.Text = "All generated rake will be converted to CUR to calculate unlock progress";
            // 
            // FlatAmountRakeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rakeLabelControl);
            this.Controls.Add(this.partialCompPointsPanelControl);
            this.Controls.Add(this.compointsPanelControl);
            this.Controls.Add(this.earnCompPointsCheckEdit);
            this.Controls.Add(this.earnPartialCompPointsCheckEdit);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "FlatAmountRakeControl";
            this.Size = new System.Drawing.Size(472, 65);
            ((System.ComponentModel.ISupportInitialize)(this.partialCompPointsPanelControl)).EndInit();
            this.partialCompPointsPanelControl.ResumeLayout(false);
            this.partialCompPointsPanelControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.partialCompPointsTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bonusPartTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.compointsPanelControl)).EndInit();
            this.compointsPanelControl.ResumeLayout(false);
            this.compointsPanelControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.compPointsTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.earnCompPointsCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.earnPartialCompPointsCheckEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.PanelControl partialCompPointsPanelControl;
        private DevExpress.XtraEditors.TextEdit partialCompPointsTextEdit;
        private DevExpress.XtraEditors.LabelControl partialCompPointsLabelControl;
        private DevExpress.XtraEditors.TextEdit bonusPartTextEdit;
        private DevExpress.XtraEditors.LabelControl currencyLabelControl;
        private DevExpress.XtraEditors.PanelControl compointsPanelControl;
        private DevExpress.XtraEditors.TextEdit compPointsTextEdit;
        private DevExpress.XtraEditors.LabelControl compPointsLabelControl;
        private DevExpress.XtraEditors.CheckEdit earnCompPointsCheckEdit;
        private DevExpress.XtraEditors.CheckEdit earnPartialCompPointsCheckEdit;
        private DevExpress.XtraEditors.LabelControl rakeLabelControl;
    }
}
