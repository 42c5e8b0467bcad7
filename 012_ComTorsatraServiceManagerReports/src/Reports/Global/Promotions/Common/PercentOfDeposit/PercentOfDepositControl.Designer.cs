namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.PercentOfDeposit
{
	partial class PercentOfDepositControl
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
			this.walletsComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
			this.amountLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.depositPercentTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.percentInLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.maxBonusAmountLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.maxBonusAmountControl = new Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.BonusDepositLimits.BonusDepositLimitsControl();
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.panelControl = new DevExpress.XtraEditors.PanelControl();
			this.currencyLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.maxBonusAmountTextEdit = new DevExpress.XtraEditors.TextEdit();
			((System.ComponentModel.ISupportInitialize)(this.walletsComboBoxEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.depositPercentTextEdit.Properties)).BeginInit();
			this.tableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl)).BeginInit();
			this.panelControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.maxBonusAmountTextEdit.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// walletsComboBoxEdit
			// 
			this.walletsComboBoxEdit.Location = new System.Drawing.Point(188, 3);
			this.walletsComboBoxEdit.Name = "walletsComboBoxEdit";
			this.walletsComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.walletsComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.walletsComboBoxEdit.Size = new System.Drawing.Size(111, 20);
			this.walletsComboBoxEdit.TabIndex = 3;
			this.walletsComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.walletsComboBoxEdit_SelectedIndexChanged);
			// 
			// amountLabelControl
			// 
			this.amountLabelControl.Location = new System.Drawing.Point(9, 6);
			this.amountLabelControl.Name = "amountLabelControl";
			this.amountLabelControl.Size = new System.Drawing.Size(41, 13);
			this.amountLabelControl.TabIndex = 0;
			this.amountLabelControl.Text = "Amount:";
			// 
			// depositPercentTextEdit
			// 
			this.depositPercentTextEdit.Location = new System.Drawing.Point(56, 3);
			this.depositPercentTextEdit.Name = "depositPercentTextEdit";
			this.depositPercentTextEdit.Properties.Appearance.Options.UseTextOptions = true;
			this.depositPercentTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.depositPercentTextEdit.Size = new System.Drawing.Size(98, 20);
			this.depositPercentTextEdit.TabIndex = 1;
			// 
			// percentInLabelControl
			// 
			this.percentInLabelControl.Location = new System.Drawing.Point(160, 6);
			this.percentInLabelControl.Name = "percentInLabelControl";
			this.percentInLabelControl.Size = new System.Drawing.Size(22, 13);
			this.percentInLabelControl.TabIndex = 2;
			this.percentInLabelControl.Text = "% in";
			// 
			// maxBonusAmountLabelControl
			// 
			this.maxBonusAmountLabelControl.Location = new System.Drawing.Point(9, 33);
			this.maxBonusAmountLabelControl.Name = "maxBonusAmountLabelControl";
			this.maxBonusAmountLabelControl.Size = new System.Drawing.Size(95, 13);
			this.maxBonusAmountLabelControl.TabIndex = 4;
			this.maxBonusAmountLabelControl.Text = "Max bonus amount:";
			// 
			// maxBonusAmountControl
			// 
			this.maxBonusAmountControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.maxBonusAmountControl.Location = new System.Drawing.Point(1, 2);
			this.maxBonusAmountControl.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
			this.maxBonusAmountControl.Name = "maxBonusAmountControl";
			this.maxBonusAmountControl.Size = new System.Drawing.Size(245, 20);
			this.maxBonusAmountControl.TabIndex = 0;
			// 
			// tableLayoutPanel
			// 
			this.tableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel.ColumnCount = 1;
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel.Controls.Add(this.maxBonusAmountControl, 0, 0);
			this.tableLayoutPanel.Controls.Add(this.panelControl, 0, 1);
			this.tableLayoutPanel.Location = new System.Drawing.Point(110, 29);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.tableLayoutPanel.RowCount = 2;
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.Size = new System.Drawing.Size(228, 51);
			this.tableLayoutPanel.TabIndex = 5;
			// 
			// panelControl
			// 
			this.panelControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.panelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl.Controls.Add(this.currencyLabelControl);
			this.panelControl.Controls.Add(this.maxBonusAmountTextEdit);
			this.panelControl.Location = new System.Drawing.Point(1, 24);
			this.panelControl.Margin = new System.Windows.Forms.Padding(1);
			this.panelControl.Name = "panelControl";
			this.panelControl.Size = new System.Drawing.Size(245, 21);
			this.panelControl.TabIndex = 5;
			// 
			// currencyLabelControl
			// 
			this.currencyLabelControl.Location = new System.Drawing.Point(104, 6);
			this.currencyLabelControl.Name = "currencyLabelControl";
			this.currencyLabelControl.Size = new System.Drawing.Size(42, 13);
			this.currencyLabelControl.TabIndex = 1;
			this.currencyLabelControl.Text = "currency";
			// 
			// maxBonusAmountTextEdit
			// 
			this.maxBonusAmountTextEdit.Location = new System.Drawing.Point(0, 3);
			this.maxBonusAmountTextEdit.Name = "maxBonusAmountTextEdit";
			this.maxBonusAmountTextEdit.Properties.Appearance.Options.UseTextOptions = true;
			this.maxBonusAmountTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.maxBonusAmountTextEdit.Size = new System.Drawing.Size(98, 20);
			this.maxBonusAmountTextEdit.TabIndex = 0;
			// 
			// PercentOfDepositControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel);
			this.Controls.Add(this.percentInLabelControl);
			this.Controls.Add(this.maxBonusAmountLabelControl);
			this.Controls.Add(this.depositPercentTextEdit);
			this.Controls.Add(this.walletsComboBoxEdit);
			this.Controls.Add(this.amountLabelControl);
			this.Name = "PercentOfDepositControl";
			this.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
			this.Size = new System.Drawing.Size(341, 77);
			((System.ComponentModel.ISupportInitialize)(this.walletsComboBoxEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.depositPercentTextEdit.Properties)).EndInit();
			this.tableLayoutPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl)).EndInit();
			this.panelControl.ResumeLayout(false);
			this.panelControl.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.maxBonusAmountTextEdit.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private DevExpress.XtraEditors.ComboBoxEdit walletsComboBoxEdit;
		private DevExpress.XtraEditors.LabelControl amountLabelControl;
		private DevExpress.XtraEditors.TextEdit depositPercentTextEdit;
		private DevExpress.XtraEditors.LabelControl percentInLabelControl;
		private DevExpress.XtraEditors.LabelControl maxBonusAmountLabelControl;
		private BonusDepositLimits.BonusDepositLimitsControl maxBonusAmountControl;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
		private DevExpress.XtraEditors.PanelControl panelControl;
		private DevExpress.XtraEditors.LabelControl currencyLabelControl;
		private DevExpress.XtraEditors.TextEdit maxBonusAmountTextEdit;
	}
}
