namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.PartOfLbp
{
    partial class PartOfLbpCompPointsControl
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
            this.partialCompPointsPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.partialCompPointsTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.releaseBonusLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.bonusPartTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.currencyLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.compointsPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.compPointsRateLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.compPointsTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.earnCompPointsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.earnPartialCompPointsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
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
            this.partialCompPointsPanelControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.partialCompPointsPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.partialCompPointsPanelControl.Controls.Add(this.partialCompPointsTextEdit);
            this.partialCompPointsPanelControl.Controls.Add(this.releaseBonusLabelControl);
            this.partialCompPointsPanelControl.Controls.Add(this.bonusPartTextEdit);
            this.partialCompPointsPanelControl.Controls.Add(this.currencyLabelControl);
            this.partialCompPointsPanelControl.Location = new System.Drawing.Point(48, 28);
            this.partialCompPointsPanelControl.Name = "partialCompPointsPanelControl";
            this.partialCompPointsPanelControl.Size = new System.Drawing.Size(358, 23);
            this.partialCompPointsPanelControl.TabIndex = 8;
            this.partialCompPointsPanelControl.UseDisabledStatePainter = false;
            // 
            // partialCompPointsTextEdit
            // 
            this.partialCompPointsTextEdit.Location = new System.Drawing.Point(1, 3);
            this.partialCompPointsTextEdit.Name = "partialCompPointsTextEdit";
            this.partialCompPointsTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.partialCompPointsTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.partialCompPointsTextEdit.Size = new System.Drawing.Size(60, 20);
            this.partialCompPointsTextEdit.TabIndex = 4;
            // 
            // releaseBonusLabelControl
            // 
            this.releaseBonusLabelControl.Location = new System.Drawing.Point(67, 5);
            this.releaseBonusLabelControl.Name = "releaseBonusLabelControl";
            this.releaseBonusLabelControl.Size = new System.Drawing.Size(59, 13);
            this.releaseBonusLabelControl.TabIndex = 5;
            this.releaseBonusLabelControl.Text = "CP to unlock";
            // 
            // bonusPartTextEdit
            // 
            this.bonusPartTextEdit.Location = new System.Drawing.Point(137, 2);
            this.bonusPartTextEdit.Name = "bonusPartTextEdit";
            this.bonusPartTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.bonusPartTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.bonusPartTextEdit.Size = new System.Drawing.Size(98, 20);
            this.bonusPartTextEdit.TabIndex = 6;
            // 
            // currencyLabelControl
            // 
            this.currencyLabelControl.Location = new System.Drawing.Point(241, 5);
            this.currencyLabelControl.Name = "currencyLabelControl";
            this.currencyLabelControl.Size = new System.Drawing.Size(42, 13);
            this.currencyLabelControl.TabIndex = 7;
            this.currencyLabelControl.Text = "of bonus";
            // 
            // compointsPanelControl
            // 
            this.compointsPanelControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.compointsPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.compointsPanelControl.Controls.Add(this.compPointsRateLabelControl);
            this.compointsPanelControl.Controls.Add(this.compPointsTextEdit);
            this.compointsPanelControl.Location = new System.Drawing.Point(181, 2);
            this.compointsPanelControl.Name = "compointsPanelControl";
            this.compointsPanelControl.Size = new System.Drawing.Size(225, 22);
            this.compointsPanelControl.TabIndex = 9;
            this.compointsPanelControl.UseDisabledStatePainter = false;
            // 
            // compPointsRateLabelControl
            // 
            this.compPointsRateLabelControl.Location = new System.Drawing.Point(67, 5);
            this.compPointsRateLabelControl.Name = "compPointsRateLabelControl";
            this.compPointsRateLabelControl.Size = new System.Drawing.Size(30, 13);
            this.compPointsRateLabelControl.TabIndex = 2;
            this.compPointsRateLabelControl.Text = "CP for";
            // 
            // compPointsTextEdit
            // 
            this.compPointsTextEdit.Location = new System.Drawing.Point(1, 2);
            this.compPointsTextEdit.Name = "compPointsTextEdit";
            this.compPointsTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.compPointsTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.compPointsTextEdit.Size = new System.Drawing.Size(60, 20);
            this.compPointsTextEdit.TabIndex = 1;
            // 
            // earnCompPointsCheckEdit
            // 
            this.earnCompPointsCheckEdit.EditValue = true;
            this.earnCompPointsCheckEdit.Location = new System.Drawing.Point(0, 2);
            this.earnCompPointsCheckEdit.Name = "earnCompPointsCheckEdit";
            this.earnCompPointsCheckEdit.Properties.Caption = "Unlock whole bonus using rate:";
            this.earnCompPointsCheckEdit.Properties.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.earnCompPointsCheckEdit.Size = new System.Drawing.Size(178, 20);
            this.earnCompPointsCheckEdit.TabIndex = 6;
            // 
            // earnPartialCompPointsCheckEdit
            // 
            this.earnPartialCompPointsCheckEdit.Location = new System.Drawing.Point(0, 30);
            this.earnPartialCompPointsCheckEdit.Name = "earnPartialCompPointsCheckEdit";
            this.earnPartialCompPointsCheckEdit.Properties.Caption = "Earn";
            this.earnPartialCompPointsCheckEdit.Properties.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.earnPartialCompPointsCheckEdit.Size = new System.Drawing.Size(47, 20);
            this.earnPartialCompPointsCheckEdit.TabIndex = 7;
            this.earnPartialCompPointsCheckEdit.TabStop = false;
            // 
            // PartOfLbpCompPointsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.partialCompPointsPanelControl);
            this.Controls.Add(this.compointsPanelControl);
            this.Controls.Add(this.earnCompPointsCheckEdit);
            this.Controls.Add(this.earnPartialCompPointsCheckEdit);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "PartOfLbpCompPointsControl";
            this.Size = new System.Drawing.Size(406, 55);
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

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl partialCompPointsPanelControl;
        private DevExpress.XtraEditors.TextEdit partialCompPointsTextEdit;
        private DevExpress.XtraEditors.LabelControl releaseBonusLabelControl;
        private DevExpress.XtraEditors.TextEdit bonusPartTextEdit;
        private DevExpress.XtraEditors.LabelControl currencyLabelControl;
        private DevExpress.XtraEditors.PanelControl compointsPanelControl;
        private DevExpress.XtraEditors.LabelControl compPointsRateLabelControl;
        private DevExpress.XtraEditors.TextEdit compPointsTextEdit;
        private DevExpress.XtraEditors.CheckEdit earnCompPointsCheckEdit;
        private DevExpress.XtraEditors.CheckEdit earnPartialCompPointsCheckEdit;
    }
}
