namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.TopPlayers
{
  partial class TopPlayersFilterControl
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

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.filterTypeLabelControl = new DevExpress.XtraEditors.LabelControl();
      this.allOperationsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
      this.operationsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
      this.filterTypeComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
      this.operationsWalletsComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
      this.allOperationsWalletsComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
      this.includeLabelControl = new DevExpress.XtraEditors.LabelControl();
      this.dxValidationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
      this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
      this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
      this.includePanelControl = new DevExpress.XtraEditors.PanelControl();
      this.mainPanelControl = new DevExpress.XtraEditors.PanelControl();
      this.reportByPanelControl = new DevExpress.XtraEditors.PanelControl();
      this.facesCheckedComboBoxEdit = new Com.Torsatra.ServiceManager.UIComponents.UserGUI.GroupedCheckedListBoxControl.GroupedCheckedComboBoxEdit();
      this.facesLabelControl = new DevExpress.XtraEditors.LabelControl();
      this.reportByLabelControl = new DevExpress.XtraEditors.LabelControl();
      this.playersLabelControl = new DevExpress.XtraEditors.LabelControl();
      this.showTopLabelControl = new DevExpress.XtraEditors.LabelControl();
      this.playersTextEdit = new DevExpress.XtraEditors.TextEdit();
      this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      ((System.ComponentModel.ISupportInitialize)(this.allOperationsCheckEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.operationsCheckEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.filterTypeComboBoxEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.operationsWalletsComboBoxEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.allOperationsWalletsComboBoxEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).BeginInit();
      this.flowLayoutPanel1.SuspendLayout();
      this.flowLayoutPanel2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.includePanelControl)).BeginInit();
      this.includePanelControl.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.mainPanelControl)).BeginInit();
      this.mainPanelControl.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.reportByPanelControl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.facesCheckedComboBoxEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.playersTextEdit.Properties)).BeginInit();
      this.tableLayoutPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // filterTypeLabelControl
      // 
      this.filterTypeLabelControl.Location = new System.Drawing.Point(3, 5);
      this.filterTypeLabelControl.Name = "filterTypeLabelControl";
      this.filterTypeLabelControl.Size = new System.Drawing.Size(47, 13);
      this.filterTypeLabelControl.TabIndex = 0;
      this.filterTypeLabelControl.Text = "Get list of";
      // 
      // allOperationsCheckEdit
      // 
      this.allOperationsCheckEdit.Location = new System.Drawing.Point(3, 3);
      this.allOperationsCheckEdit.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
      this.allOperationsCheckEdit.Name = "allOperationsCheckEdit";
      this.allOperationsCheckEdit.Properties.AutoWidth = true;
      this.allOperationsCheckEdit.Properties.Caption = "all withdrawals converted to selected currency";
      this.allOperationsCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
      this.allOperationsCheckEdit.Size = new System.Drawing.Size(245, 19);
      this.allOperationsCheckEdit.TabIndex = 0;
      this.allOperationsCheckEdit.TabStop = false;
      this.allOperationsCheckEdit.CheckedChanged += new System.EventHandler(this.checkEdit_CheckedChanged);
      // 
      // operationsCheckEdit
      // 
      this.operationsCheckEdit.EditValue = true;
      this.operationsCheckEdit.Location = new System.Drawing.Point(3, 3);
      this.operationsCheckEdit.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
      this.operationsCheckEdit.Name = "operationsCheckEdit";
      this.operationsCheckEdit.Properties.AutoWidth = true;
      this.operationsCheckEdit.Properties.Caption = "withdrawals made in selected currency only";
      this.operationsCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
      this.operationsCheckEdit.Size = new System.Drawing.Size(230, 19);
      this.operationsCheckEdit.TabIndex = 0;
      this.operationsCheckEdit.TabStop = false;
      this.operationsCheckEdit.CheckedChanged += new System.EventHandler(this.checkEdit_CheckedChanged);
      // 
      // filterTypeComboBoxEdit
      // 
      this.filterTypeComboBoxEdit.Location = new System.Drawing.Point(56, 2);
      this.filterTypeComboBoxEdit.Name = "filterTypeComboBoxEdit";
      this.filterTypeComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.filterTypeComboBoxEdit.Properties.Sorted = true;
      this.filterTypeComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.filterTypeComboBoxEdit.Size = new System.Drawing.Size(186, 20);
      this.filterTypeComboBoxEdit.TabIndex = 1;
      this.filterTypeComboBoxEdit.SelectedValueChanged += new System.EventHandler(this.filterTypeComboBoxEdit_SelectedValueChanged);
      // 
      // operationsWalletsComboBoxEdit
      // 
      this.operationsWalletsComboBoxEdit.Location = new System.Drawing.Point(236, 3);
      this.operationsWalletsComboBoxEdit.Name = "operationsWalletsComboBoxEdit";
      this.operationsWalletsComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.operationsWalletsComboBoxEdit.Properties.Sorted = true;
      this.operationsWalletsComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.operationsWalletsComboBoxEdit.Size = new System.Drawing.Size(116, 20);
      this.operationsWalletsComboBoxEdit.TabIndex = 1;
      // 
      // allOperationsWalletsComboBoxEdit
      // 
      this.allOperationsWalletsComboBoxEdit.Enabled = false;
      this.allOperationsWalletsComboBoxEdit.Location = new System.Drawing.Point(251, 3);
      this.allOperationsWalletsComboBoxEdit.Name = "allOperationsWalletsComboBoxEdit";
      this.allOperationsWalletsComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.allOperationsWalletsComboBoxEdit.Properties.Sorted = true;
      this.allOperationsWalletsComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.allOperationsWalletsComboBoxEdit.Size = new System.Drawing.Size(116, 20);
      this.allOperationsWalletsComboBoxEdit.TabIndex = 1;
      // 
      // includeLabelControl
      // 
      this.includeLabelControl.Location = new System.Drawing.Point(19, 3);
      this.includeLabelControl.Name = "includeLabelControl";
      this.includeLabelControl.Size = new System.Drawing.Size(35, 13);
      this.includeLabelControl.TabIndex = 0;
      this.includeLabelControl.Text = "Include";
      // 
      // dxValidationProvider
      // 
      this.dxValidationProvider.ValidateHiddenControls = false;
      // 
      // flowLayoutPanel1
      // 
      this.flowLayoutPanel1.Controls.Add(this.operationsCheckEdit);
      this.flowLayoutPanel1.Controls.Add(this.operationsWalletsComboBoxEdit);
      this.flowLayoutPanel1.Location = new System.Drawing.Point(31, 18);
      this.flowLayoutPanel1.Name = "flowLayoutPanel1";
      this.flowLayoutPanel1.Size = new System.Drawing.Size(376, 25);
      this.flowLayoutPanel1.TabIndex = 1;
      this.flowLayoutPanel1.WrapContents = false;
      // 
      // flowLayoutPanel2
      // 
      this.flowLayoutPanel2.Controls.Add(this.allOperationsCheckEdit);
      this.flowLayoutPanel2.Controls.Add(this.allOperationsWalletsComboBoxEdit);
      this.flowLayoutPanel2.Location = new System.Drawing.Point(31, 43);
      this.flowLayoutPanel2.Name = "flowLayoutPanel2";
      this.flowLayoutPanel2.Size = new System.Drawing.Size(376, 26);
      this.flowLayoutPanel2.TabIndex = 2;
      this.flowLayoutPanel2.WrapContents = false;
      // 
      // includePanelControl
      // 
      this.includePanelControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.includePanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.includePanelControl.Controls.Add(this.includeLabelControl);
      this.includePanelControl.Controls.Add(this.flowLayoutPanel2);
      this.includePanelControl.Controls.Add(this.flowLayoutPanel1);
      this.includePanelControl.Location = new System.Drawing.Point(0, 0);
      this.includePanelControl.Margin = new System.Windows.Forms.Padding(0);
      this.includePanelControl.Name = "includePanelControl";
      this.includePanelControl.Size = new System.Drawing.Size(408, 70);
      this.includePanelControl.TabIndex = 0;
      this.includePanelControl.UseDisabledStatePainter = false;
      // 
      // mainPanelControl
      // 
      this.mainPanelControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.mainPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.mainPanelControl.Controls.Add(this.reportByPanelControl);
      this.mainPanelControl.Controls.Add(this.facesCheckedComboBoxEdit);
      this.mainPanelControl.Controls.Add(this.facesLabelControl);
      this.mainPanelControl.Controls.Add(this.reportByLabelControl);
      this.mainPanelControl.Controls.Add(this.playersLabelControl);
      this.mainPanelControl.Controls.Add(this.showTopLabelControl);
      this.mainPanelControl.Controls.Add(this.playersTextEdit);
      this.mainPanelControl.Location = new System.Drawing.Point(0, 70);
      this.mainPanelControl.Margin = new System.Windows.Forms.Padding(0);
      this.mainPanelControl.Name = "mainPanelControl";
      this.mainPanelControl.Size = new System.Drawing.Size(408, 123);
      this.mainPanelControl.TabIndex = 1;
      this.mainPanelControl.UseDisabledStatePainter = false;
      // 
      // reportByPanelControl
      // 
      this.reportByPanelControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.reportByPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.reportByPanelControl.Location = new System.Drawing.Point(32, 20);
      this.reportByPanelControl.Name = "reportByPanelControl";
      this.reportByPanelControl.Size = new System.Drawing.Size(376, 49);
      this.reportByPanelControl.TabIndex = 1;
      this.reportByPanelControl.UseDisabledStatePainter = false;
      // 
      // facesCheckedComboBoxEdit
      // 
      this.facesCheckedComboBoxEdit.Location = new System.Drawing.Point(32, 100);
      this.facesCheckedComboBoxEdit.Name = "facesPopupContainerEdit";
      this.facesCheckedComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.facesCheckedComboBoxEdit.Size = new System.Drawing.Size(164, 20);
      this.facesCheckedComboBoxEdit.TabIndex = 6;
      // 
      // facesLabelControl
      // 
      this.facesLabelControl.Location = new System.Drawing.Point(3, 103);
      this.facesLabelControl.Name = "facesLabelControl";
      this.facesLabelControl.Size = new System.Drawing.Size(23, 13);
      this.facesLabelControl.TabIndex = 5;
      this.facesLabelControl.Text = "Face";
      // 
      // reportByLabelControl
      // 
      this.reportByLabelControl.Location = new System.Drawing.Point(19, 3);
      this.reportByLabelControl.Name = "reportByLabelControl";
      this.reportByLabelControl.Size = new System.Drawing.Size(48, 13);
      this.reportByLabelControl.TabIndex = 0;
      this.reportByLabelControl.Text = "Report by";
      // 
      // playersLabelControl
      // 
      this.playersLabelControl.Location = new System.Drawing.Point(104, 77);
      this.playersLabelControl.Name = "playersLabelControl";
      this.playersLabelControl.Size = new System.Drawing.Size(35, 13);
      this.playersLabelControl.TabIndex = 4;
      this.playersLabelControl.Text = "players";
      // 
      // showTopLabelControl
      // 
      this.showTopLabelControl.Location = new System.Drawing.Point(3, 77);
      this.showTopLabelControl.Name = "showTopLabelControl";
      this.showTopLabelControl.Size = new System.Drawing.Size(45, 13);
      this.showTopLabelControl.TabIndex = 2;
      this.showTopLabelControl.Text = "Show top";
      // 
      // playersTextEdit
      // 
      this.playersTextEdit.Location = new System.Drawing.Point(54, 74);
      this.playersTextEdit.Name = "playersTextEdit";
      this.playersTextEdit.Properties.Appearance.Options.UseTextOptions = true;
      this.playersTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.playersTextEdit.Size = new System.Drawing.Size(44, 20);
      this.playersTextEdit.TabIndex = 3;
      // 
      // tableLayoutPanel
      // 
      this.tableLayoutPanel.ColumnCount = 1;
      this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel.Controls.Add(this.includePanelControl, 0, 0);
      this.tableLayoutPanel.Controls.Add(this.mainPanelControl, 0, 1);
      this.tableLayoutPanel.Location = new System.Drawing.Point(0, 23);
      this.tableLayoutPanel.Name = "tableLayoutPanel";
      this.tableLayoutPanel.RowCount = 2;
      this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel.Size = new System.Drawing.Size(408, 193);
      this.tableLayoutPanel.TabIndex = 14;
      // 
      // TopPlayersFilterControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.tableLayoutPanel);
      this.Controls.Add(this.filterTypeComboBoxEdit);
      this.Controls.Add(this.filterTypeLabelControl);
      this.Name = "TopPlayersFilterControl";
      this.Size = new System.Drawing.Size(408, 216);
      ((System.ComponentModel.ISupportInitialize)(this.allOperationsCheckEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.operationsCheckEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.filterTypeComboBoxEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.operationsWalletsComboBoxEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.allOperationsWalletsComboBoxEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).EndInit();
      this.flowLayoutPanel1.ResumeLayout(false);
      this.flowLayoutPanel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.includePanelControl)).EndInit();
      this.includePanelControl.ResumeLayout(false);
      this.includePanelControl.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.mainPanelControl)).EndInit();
      this.mainPanelControl.ResumeLayout(false);
      this.mainPanelControl.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.reportByPanelControl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.facesCheckedComboBoxEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.playersTextEdit.Properties)).EndInit();
      this.tableLayoutPanel.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private DevExpress.XtraEditors.LabelControl filterTypeLabelControl;
    private DevExpress.XtraEditors.CheckEdit allOperationsCheckEdit;
    private DevExpress.XtraEditors.CheckEdit operationsCheckEdit;
    private DevExpress.XtraEditors.ComboBoxEdit filterTypeComboBoxEdit;
    private DevExpress.XtraEditors.ComboBoxEdit operationsWalletsComboBoxEdit;
    private DevExpress.XtraEditors.ComboBoxEdit allOperationsWalletsComboBoxEdit;
    private DevExpress.XtraEditors.LabelControl includeLabelControl;
    private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
    private DevExpress.XtraEditors.PanelControl includePanelControl;
    private DevExpress.XtraEditors.PanelControl mainPanelControl;
    private DevExpress.XtraEditors.PanelControl reportByPanelControl;
    private Com.Torsatra.ServiceManager.UIComponents.UserGUI.GroupedCheckedListBoxControl.GroupedCheckedComboBoxEdit facesCheckedComboBoxEdit;
    private DevExpress.XtraEditors.LabelControl facesLabelControl;
    private DevExpress.XtraEditors.LabelControl reportByLabelControl;
    private DevExpress.XtraEditors.LabelControl playersLabelControl;
    private DevExpress.XtraEditors.LabelControl showTopLabelControl;
    private DevExpress.XtraEditors.TextEdit playersTextEdit;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
  }
}
