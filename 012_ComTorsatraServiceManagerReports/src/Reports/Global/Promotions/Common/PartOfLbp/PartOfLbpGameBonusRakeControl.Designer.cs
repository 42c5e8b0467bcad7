namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.PartOfLbp
{
  partial class PartOfLbpGameBonusRakeControl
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
      this.hintLabelControl = new DevExpress.XtraEditors.LabelControl();
      this.generateLabelControl = new DevExpress.XtraEditors.LabelControl();
      this.releaseLabelControl = new DevExpress.XtraEditors.LabelControl();
      this.rakeTextEdit = new DevExpress.XtraEditors.TextEdit();
      ((System.ComponentModel.ISupportInitialize)(this.rakeTextEdit.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // hintLabelControl
      // 
      this.hintLabelControl.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F);
      this.hintLabelControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
      this.hintLabelControl.Appearance.Options.UseFont = true;
      this.hintLabelControl.Appearance.Options.UseForeColor = true;
      this.hintLabelControl.Location = new System.Drawing.Point(0, 0);
      this.hintLabelControl.Name = "hintLabelControl";
      this.hintLabelControl.Size = new System.Drawing.Size(346, 11);
      this.hintLabelControl.TabIndex = 18;
      this.hintLabelControl.Text = "All generated rake will be converted to <BonusWallet> to calculate release progre" +
    "ss";
      // 
      // generateLabelControl
      // 
      this.generateLabelControl.AppearanceDisabled.ForeColor = System.Drawing.Color.Gray;
      this.generateLabelControl.AppearanceDisabled.Options.UseForeColor = true;
      this.generateLabelControl.Location = new System.Drawing.Point(17, 22);
      this.generateLabelControl.Name = "generateLabelControl";
      this.generateLabelControl.Size = new System.Drawing.Size(45, 13);
      this.generateLabelControl.TabIndex = 17;
      this.generateLabelControl.Text = "Generate";
      // 
      // releaseLabelControl
      // 
      this.releaseLabelControl.AppearanceDisabled.ForeColor = System.Drawing.Color.Gray;
      this.releaseLabelControl.AppearanceDisabled.Options.UseForeColor = true;
      this.releaseLabelControl.Location = new System.Drawing.Point(172, 22);
      this.releaseLabelControl.Name = "releaseLabelControl";
      this.releaseLabelControl.Size = new System.Drawing.Size(183, 13);
      this.releaseLabelControl.TabIndex = 16;
      this.releaseLabelControl.Text = "rake for <Amount> to release to cash";
      // 
      // rakeTextEdit
      // 
      this.rakeTextEdit.Location = new System.Drawing.Point(68, 19);
      this.rakeTextEdit.Name = "rakeTextEdit";
      this.rakeTextEdit.Size = new System.Drawing.Size(100, 20);
      this.rakeTextEdit.TabIndex = 14;
      // 
      // PartOfLbpGameBonusRakeControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.hintLabelControl);
      this.Controls.Add(this.generateLabelControl);
      this.Controls.Add(this.releaseLabelControl);
      this.Controls.Add(this.rakeTextEdit);
      this.Name = "PartOfLbpGameBonusRakeControl";
      this.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
      this.Size = new System.Drawing.Size(411, 40);
      ((System.ComponentModel.ISupportInitialize)(this.rakeTextEdit.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private DevExpress.XtraEditors.LabelControl hintLabelControl;
    private DevExpress.XtraEditors.LabelControl generateLabelControl;
    private DevExpress.XtraEditors.LabelControl releaseLabelControl;
    private DevExpress.XtraEditors.TextEdit rakeTextEdit;
  }
}
