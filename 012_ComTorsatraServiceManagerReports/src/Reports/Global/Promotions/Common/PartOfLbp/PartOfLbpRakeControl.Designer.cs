namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.PartOfLbp
{
  partial class PartOfLbpRakeControl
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
      this.compPointsTextEdit = new DevExpress.XtraEditors.TextEdit();
      this.compPointsRateLabelControl = new DevExpress.XtraEditors.LabelControl();
      this.rakeLabelControl = new DevExpress.XtraEditors.LabelControl();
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
      this.partialCompPointsPanelControl.Location = new System.Drawing.Point(85, 41);
      this.partialCompPointsPanelControl.Name = "partialCompPointsPanelControl";
      this.partialCompPointsPanelControl.Size = new System.Drawing.Size(387, 20);
      this.partialCompPointsPanelControl.TabIndex = 12;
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
      // releaseBonusLabelControl
      // 
      this.releaseBonusLabelControl.Location = new System.Drawing.Point(105, 3);
      this.releaseBonusLabelControl.Name = "releaseBonusLabelControl";
      this.releaseBonusLabelControl.Size = new System.Drawing.Size(67, 13);
      this.releaseBonusLabelControl.TabIndex = 1;
      this.releaseBonusLabelControl.Text = "rake to unlock";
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
      this.compointsPanelControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.compointsPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.compointsPanelControl.Controls.Add(this.compPointsTextEdit);
      this.compointsPanelControl.Controls.Add(this.compPointsRateLabelControl);
      this.compointsPanelControl.Location = new System.Drawing.Point(188, 17);
      this.compointsPanelControl.Name = "compointsPanelControl";
      this.compointsPanelControl.Size = new System.Drawing.Size(284, 20);
      this.compointsPanelControl.TabIndex = 10;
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
      // compPointsRateLabelControl
      // 
      this.compPointsRateLabelControl.Location = new System.Drawing.Point(105, 3);
      this.compPointsRateLabelControl.Name = "compPointsRateLabelControl";
      this.compPointsRateLabelControl.Size = new System.Drawing.Size(63, 13);
      this.compPointsRateLabelControl.TabIndex = 1;
      this.compPointsRateLabelControl.Text = "rake for 1,00";
      // 
      // rakeLabelControl
      // 
      this.rakeLabelControl.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F);
      this.rakeLabelControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
      this.rakeLabelControl.Appearance.Options.UseFont = true;
      this.rakeLabelControl.Appearance.Options.UseForeColor = true;
      this.rakeLabelControl.Location = new System.Drawing.Point(0, 0);
      this.rakeLabelControl.Name = "rakeLabelControl";
      this.rakeLabelControl.Size = new System.Drawing.Size(299, 11);
      this.rakeLabelControl.TabIndex = 13;
      this.rakeLabelControl.Text = "All generated rake will be converted to CUR to calculate unlock progress";
      // 
      // earnCompPointsCheckEdit
      // 
      this.earnCompPointsCheckEdit.EditValue = true;
      this.earnCompPointsCheckEdit.Location = new System.Drawing.Point(14, 17);
      this.earnCompPointsCheckEdit.Name = "earnCompPointsCheckEdit";
      this.earnCompPointsCheckEdit.Properties.AutoWidth = true;
      this.earnCompPointsCheckEdit.Properties.Caption = "Unlock whole bonus using rate:";
      this.earnCompPointsCheckEdit.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
      this.earnCompPointsCheckEdit.Size = new System.Drawing.Size(172, 20);
      this.earnCompPointsCheckEdit.TabIndex = 9;
      // 
      // earnPartialCompPointsCheckEdit
      // 
      this.earnPartialCompPointsCheckEdit.Location = new System.Drawing.Point(14, 41);
      this.earnPartialCompPointsCheckEdit.Name = "earnPartialCompPointsCheckEdit";
      this.earnPartialCompPointsCheckEdit.Properties.AutoWidth = true;
      this.earnPartialCompPointsCheckEdit.Properties.Caption = "Generate";
      this.earnPartialCompPointsCheckEdit.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
      this.earnPartialCompPointsCheckEdit.Size = new System.Drawing.Size(68, 20);
      this.earnPartialCompPointsCheckEdit.TabIndex = 11;
      this.earnPartialCompPointsCheckEdit.TabStop = false;
      // 
      // PartOfLbpRakeControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.partialCompPointsPanelControl);
      this.Controls.Add(this.compointsPanelControl);
      this.Controls.Add(this.rakeLabelControl);
      this.Controls.Add(this.earnCompPointsCheckEdit);
      this.Controls.Add(this.earnPartialCompPointsCheckEdit);
      this.Name = "PartOfLbpRakeControl";
      this.Size = new System.Drawing.Size(472, 62);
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
    private DevExpress.XtraEditors.TextEdit compPointsTextEdit;
    private DevExpress.XtraEditors.LabelControl compPointsRateLabelControl;
    private DevExpress.XtraEditors.LabelControl rakeLabelControl;
    private DevExpress.XtraEditors.CheckEdit earnCompPointsCheckEdit;
    private DevExpress.XtraEditors.CheckEdit earnPartialCompPointsCheckEdit;
  }
}
