namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.PercentOfDeposit
{
    partial class PercentOfDepositCompPointsControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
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
            this.warninLabelControl = new DevExpress.XtraEditors.LabelControl();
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
            this.partialCompPointsPanelControl.Location = new System.Drawing.Point(62, 42);
            this.partialCompPointsPanelControl.Name = "partialCompPointsPanelControl";
            this.partialCompPointsPanelControl.Size = new System.Drawing.Size(356, 22);
            this.partialCompPointsPanelControl.TabIndex = 8;
            this.partialCompPointsPanelControl.UseDisabledStatePainter = false;
            // 
            // partialCompPointsTextEdit
            // 
            this.partialCompPointsTextEdit.Location = new System.Drawing.Point(1, 2);
            this.partialCompPointsTextEdit.Name = "partialCompPointsTextEdit";
            this.partialCompPointsTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.partialCompPointsTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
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
            this.bonusPartTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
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
            this.compointsPanelControl.Location = new System.Drawing.Point(190, 19);
            this.compointsPanelControl.Name = "compointsPanelControl";
            this.compointsPanelControl.Size = new System.Drawing.Size(228, 20);
            this.compointsPanelControl.TabIndex = 9;
            this.compointsPanelControl.UseDisabledStatePainter = false;
            // 
            // compPointsRateLabelControl
            // 
            this.compPointsRateLabelControl.Location = new System.Drawing.Point(67, 3);
            this.compPointsRateLabelControl.Name = "compPointsRateLabelControl";
            this.compPointsRateLabelControl.Size = new System.Drawing.Size(33, 13);
            this.compPointsRateLabelControl.TabIndex = 2;
            this.compPointsRateLabelControl.Text = "CP for ";
            // 
            // compPointsTextEdit
            // 
            this.compPointsTextEdit.Location = new System.Drawing.Point(1, 0);
            this.compPointsTextEdit.Name = "compPointsTextEdit";
            this.compPointsTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.compPointsTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.compPointsTextEdit.Size = new System.Drawing.Size(60, 20);
            this.compPointsTextEdit.TabIndex = 1;
            // 
            // earnCompPointsCheckEdit
            // 
            this.earnCompPointsCheckEdit.EditValue = true;
            this.earnCompPointsCheckEdit.Location = new System.Drawing.Point(17, 19);
            this.earnCompPointsCheckEdit.Name = "earnCompPointsCheckEdit";
            this.earnCompPointsCheckEdit.Properties.Caption = "Unlock whole bonus using rate:";
            this.earnCompPointsCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
            this.earnCompPointsCheckEdit.Size = new System.Drawing.Size(178, 20);
            this.earnCompPointsCheckEdit.TabIndex = 6;
            // 
            // earnPartialCompPointsCheckEdit
            // 
            this.earnPartialCompPointsCheckEdit.Location = new System.Drawing.Point(17, 44);
            this.earnPartialCompPointsCheckEdit.Name = "earnPartialCompPointsCheckEdit";
            this.earnPartialCompPointsCheckEdit.Properties.Caption = "Earn";
            this.earnPartialCompPointsCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
            this.earnPartialCompPointsCheckEdit.Size = new System.Drawing.Size(47, 20);
            this.earnPartialCompPointsCheckEdit.TabIndex = 7;
            this.earnPartialCompPointsCheckEdit.TabStop = false;
            // 
            // warninLabelControl
            // 
            this.warninLabelControl.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F);
            this.warninLabelControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.warninLabelControl.Appearance.Options.UseFont = true;
            this.warninLabelControl.Appearance.Options.UseForeColor = true;
            this.warninLabelControl.Location = new System.Drawing.Point(0, 0);
            this.warninLabelControl.Name = "warninLabelControl";
            this.warninLabelControl.Size = new System.Drawing.Size(344, 11);
            this.warninLabelControl.TabIndex = 10;
            this.warninLabelControl.Text = "Unlock rate is set to CUR, rates for other currencies will be converted automatic" +
                "ally";
            // 
            // PercentOfDepositCompPointsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.warninLabelControl);
            this.Controls.Add(this.partialCompPointsPanelControl);
            this.Controls.Add(this.compointsPanelControl);
            this.Controls.Add(this.earnCompPointsCheckEdit);
            this.Controls.Add(this.earnPartialCompPointsCheckEdit);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "PercentOfDepositCompPointsControl";
            this.Size = new System.Drawing.Size(418, 65);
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
        private DevExpress.XtraEditors.LabelControl warninLabelControl;

    }
}
