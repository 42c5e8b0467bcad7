namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.PercentOfDeposit
{
	partial class PercentOfDepositGameBonusCPControl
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
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.hintLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.earnLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.releaseLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.compPointsTextEdit = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.compPointsTextEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.hintLabelControl);
            this.panelControl1.Controls.Add(this.earnLabelControl);
            this.panelControl1.Controls.Add(this.releaseLabelControl);
            this.panelControl1.Controls.Add(this.compPointsTextEdit);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(9, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(461, 43);
            this.panelControl1.TabIndex = 0;
            // 
            // hintLabelControl
            // 
            this.hintLabelControl.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.hintLabelControl.Appearance.Options.UseForeColor = true;
            this.hintLabelControl.AppearanceDisabled.ForeColor = System.Drawing.Color.Gray;
            this.hintLabelControl.AppearanceDisabled.Options.UseForeColor = true;
            this.hintLabelControl.Location = new System.Drawing.Point(4, 4);
            this.hintLabelControl.Name = "hintLabelControl";
            this.hintLabelControl.Size = new System.Drawing.Size(453, 13);
            this.hintLabelControl.TabIndex = 5;
            this.hintLabelControl.Text = "Release rate is set to <Shortname>, rates for other currencies will be converted " +
                "automatically";
            // 
            // earnLabelControl
            // 
            this.earnLabelControl.AppearanceDisabled.ForeColor = System.Drawing.Color.Gray;
            this.earnLabelControl.AppearanceDisabled.Options.UseForeColor = true;
            this.earnLabelControl.Location = new System.Drawing.Point(17, 22);
            this.earnLabelControl.Name = "earnLabelControl";
            this.earnLabelControl.Size = new System.Drawing.Size(22, 13);
            this.earnLabelControl.TabIndex = 4;
            this.earnLabelControl.Text = "Earn";
            // 
            // releaseLabelControl
            // 
            this.releaseLabelControl.AppearanceDisabled.ForeColor = System.Drawing.Color.Gray;
            this.releaseLabelControl.AppearanceDisabled.Options.UseForeColor = true;
            this.releaseLabelControl.Location = new System.Drawing.Point(150, 22);
            this.releaseLabelControl.Name = "releaseLabelControl";
            this.releaseLabelControl.Size = new System.Drawing.Size(175, 13);
            this.releaseLabelControl.TabIndex = 3;
            this.releaseLabelControl.Text = "CP for <Amount> to release to cash";
            // 
            // compPointsTextEdit
            // 
            this.compPointsTextEdit.Location = new System.Drawing.Point(46, 19);
            this.compPointsTextEdit.Name = "compPointsTextEdit";
            this.compPointsTextEdit.Size = new System.Drawing.Size(100, 20);
            this.compPointsTextEdit.TabIndex = 2;
            // 
            // PercentOfDepositGameBonusCPControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl1);
            this.Name = "PercentOfDepositGameBonusCPControl";
            this.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.Size = new System.Drawing.Size(470, 43);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.compPointsTextEdit.Properties)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraEditors.PanelControl panelControl1;
		private DevExpress.XtraEditors.TextEdit compPointsTextEdit;
		private DevExpress.XtraEditors.LabelControl releaseLabelControl;
		private DevExpress.XtraEditors.LabelControl earnLabelControl;
		private DevExpress.XtraEditors.LabelControl hintLabelControl;
	}
}
