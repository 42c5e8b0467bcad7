namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Settings.RevenueSettings
{
    partial class AgentRevenueSettingsControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.GroupControl payPerAcquisitionGroupControl;
        private DevExpress.XtraEditors.LabelControl payPerAcquisitionPercentLabelControl;
        private DevExpress.XtraEditors.TextEdit payPerAcquisitionPercentTextEdit;
        private DevExpress.XtraEditors.LabelControl payPerAcquisitionNoteLabelControl;
        private DevExpress.XtraEditors.LabelControl payPerAcquisitionPlayerGroupsLabelControl;
        private DevExpress.XtraEditors.GroupControl grossRevenueGroupControl;
        private DevExpress.XtraEditors.LabelControl grossRevenuePercentsLabelControl;
        private DevExpress.XtraEditors.LabelControl grossRevenueNoteLabelControl;
        private DevExpress.XtraEditors.LabelControl grossRevenuePlayerGroupsLabelControl;
        private DevExpress.XtraGrid.GridControl grossRevenuePercentsGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView grossRevenuePercentsGridView;
        private DevExpress.XtraEditors.CheckedComboBoxEdit payPerAcquisitionPlayerGroupsCheckedComboBoxEdit;
        private DevExpress.XtraEditors.CheckedComboBoxEdit grossRevenuePlayerGroupsCheckedComboBoxEdit;
        private DevExpress.XtraGrid.Columns.GridColumn parameterGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn valueGridColumn;
        private DevExpress.XtraEditors.LabelControl percentsLabelControl;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit valueRepositoryItemTextEdit;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem payPerAcquisitionLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem grossRevenueGroupControlLayoutControlItem;

        #region Component Designer generated code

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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.payPerAcquisitionGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.percentsLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.payPerAcquisitionPlayerGroupsCheckedComboBoxEdit = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.payPerAcquisitionPercentLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.payPerAcquisitionPercentTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.payPerAcquisitionNoteLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.payPerAcquisitionPlayerGroupsLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.grossRevenueGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.grossRevenuePlayerGroupsCheckedComboBoxEdit = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.grossRevenuePercentsGridControl = new DevExpress.XtraGrid.GridControl();
            this.grossRevenuePercentsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.parameterGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.valueGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.valueRepositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.grossRevenuePercentsLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.grossRevenueNoteLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.grossRevenuePlayerGroupsLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.dxValidationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.dxErrorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.payPerAcquisitionLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.grossRevenueGroupControlLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.payPerAcquisitionGroupControl)).BeginInit();
            this.payPerAcquisitionGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.payPerAcquisitionPlayerGroupsCheckedComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.payPerAcquisitionPercentTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grossRevenueGroupControl)).BeginInit();
            this.grossRevenueGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grossRevenuePlayerGroupsCheckedComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grossRevenuePercentsGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grossRevenuePercentsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRepositoryItemTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.payPerAcquisitionLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grossRevenueGroupControlLayoutControlItem)).BeginInit();
            this.SuspendLayout();
            // 
            // payPerAcquisitionGroupControl
            // 
            this.payPerAcquisitionGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.payPerAcquisitionGroupControl.Controls.Add(this.percentsLabelControl);
            this.payPerAcquisitionGroupControl.Controls.Add(this.payPerAcquisitionPlayerGroupsCheckedComboBoxEdit);
            this.payPerAcquisitionGroupControl.Controls.Add(this.payPerAcquisitionPercentLabelControl);
            this.payPerAcquisitionGroupControl.Controls.Add(this.payPerAcquisitionPercentTextEdit);
            this.payPerAcquisitionGroupControl.Controls.Add(this.payPerAcquisitionNoteLabelControl);
            this.payPerAcquisitionGroupControl.Controls.Add(this.payPerAcquisitionPlayerGroupsLabelControl);
            this.payPerAcquisitionGroupControl.Location = new System.Drawing.Point(0, 0);
            this.payPerAcquisitionGroupControl.Name = "payPerAcquisitionGroupControl";
            this.payPerAcquisitionGroupControl.Size = new System.Drawing.Size(363, 114);
            this.payPerAcquisitionGroupControl.TabIndex = 0;
            this.payPerAcquisitionGroupControl.Text = "Pay per acquisition";
            // 
            // percentsLabelControl
            // 
            this.percentsLabelControl.Location = new System.Drawing.Point(279, 92);
            this.percentsLabelControl.Name = "percentsLabelControl";
            this.percentsLabelControl.Size = new System.Drawing.Size(11, 13);
            this.percentsLabelControl.TabIndex = 5;
            this.percentsLabelControl.Text = "%";
            // 
            // payPerAcquisitionPlayerGroupsCheckedComboBoxEdit
            // 
            this.payPerAcquisitionPlayerGroupsCheckedComboBoxEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.payPerAcquisitionPlayerGroupsCheckedComboBoxEdit.EditValue = "";
            this.payPerAcquisitionPlayerGroupsCheckedComboBoxEdit.Location = new System.Drawing.Point(151, 27);
            this.payPerAcquisitionPlayerGroupsCheckedComboBoxEdit.Name = "payPerAcquisitionPlayerGroupsCheckedComboBoxEdit";
            this.payPerAcquisitionPlayerGroupsCheckedComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.payPerAcquisitionPlayerGroupsCheckedComboBoxEdit.Size = new System.Drawing.Size(197, 20);
            this.payPerAcquisitionPlayerGroupsCheckedComboBoxEdit.TabIndex = 1;
            this.payPerAcquisitionPlayerGroupsCheckedComboBoxEdit.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.CheckedComboBoxEdit_CustomDisplayText);
            // 
            // payPerAcquisitionPercentLabelControl
            // 
            this.payPerAcquisitionPercentLabelControl.Location = new System.Drawing.Point(11, 91);
            this.payPerAcquisitionPercentLabelControl.Name = "payPerAcquisitionPercentLabelControl";
            this.payPerAcquisitionPercentLabelControl.Size = new System.Drawing.Size(162, 13);
            this.payPerAcquisitionPercentLabelControl.TabIndex = 3;
            this.payPerAcquisitionPercentLabelControl.Text = "Percent from player\'s first deposit";
            // 
            // payPerAcquisitionPercentTextEdit
            // 
            this.payPerAcquisitionPercentTextEdit.Location = new System.Drawing.Point(210, 88);
            this.payPerAcquisitionPercentTextEdit.Name = "payPerAcquisitionPercentTextEdit";
            this.payPerAcquisitionPercentTextEdit.Size = new System.Drawing.Size(63, 20);
            this.payPerAcquisitionPercentTextEdit.TabIndex = 4;
            this.payPerAcquisitionPercentTextEdit.Validated += new System.EventHandler(this.payPerAcquisitionPercentTextEdit_Validated);
            // 
            // payPerAcquisitionNoteLabelControl
            // 
            this.payPerAcquisitionNoteLabelControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.payPerAcquisitionNoteLabelControl.Appearance.ForeColor = System.Drawing.Color.DarkGray;
            this.payPerAcquisitionNoteLabelControl.Appearance.Options.UseForeColor = true;
            this.payPerAcquisitionNoteLabelControl.Appearance.Options.UseTextOptions = true;
            this.payPerAcquisitionNoteLabelControl.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.payPerAcquisitionNoteLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.payPerAcquisitionNoteLabelControl.Location = new System.Drawing.Point(18, 53);
            this.payPerAcquisitionNoteLabelControl.Name = "payPerAcquisitionNoteLabelControl";
            this.payPerAcquisitionNoteLabelControl.Size = new System.Drawing.Size(330, 26);
            this.payPerAcquisitionNoteLabelControl.TabIndex = 2;
            this.payPerAcquisitionNoteLabelControl.Text = "If group is specified revenue will be paid for the 1st deposit made by player whil" +
    "e being in this group";
            // 
            // payPerAcquisitionPlayerGroupsLabelControl
            // 
            this.payPerAcquisitionPlayerGroupsLabelControl.Location = new System.Drawing.Point(11, 30);
            this.payPerAcquisitionPlayerGroupsLabelControl.Name = "payPerAcquisitionPlayerGroupsLabelControl";
            this.payPerAcquisitionPlayerGroupsLabelControl.Size = new System.Drawing.Size(113, 13);
            this.payPerAcquisitionPlayerGroupsLabelControl.TabIndex = 0;
            this.payPerAcquisitionPlayerGroupsLabelControl.Text = "Player must be in group";
            // 
            // grossRevenueGroupControl
            // 
            this.grossRevenueGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grossRevenueGroupControl.Controls.Add(this.grossRevenuePlayerGroupsCheckedComboBoxEdit);
            this.grossRevenueGroupControl.Controls.Add(this.grossRevenuePercentsGridControl);
            this.grossRevenueGroupControl.Controls.Add(this.grossRevenuePercentsLabelControl);
            this.grossRevenueGroupControl.Controls.Add(this.grossRevenueNoteLabelControl);
            this.grossRevenueGroupControl.Controls.Add(this.grossRevenuePlayerGroupsLabelControl);
            this.grossRevenueGroupControl.Location = new System.Drawing.Point(0, 118);
            this.grossRevenueGroupControl.Name = "grossRevenueGroupControl";
            this.grossRevenueGroupControl.Size = new System.Drawing.Size(363, 327);
            this.grossRevenueGroupControl.TabIndex = 1;
            this.grossRevenueGroupControl.Text = "Gross revenue";
            // 
            // grossRevenuePlayerGroupsCheckedComboBoxEdit
            // 
            this.grossRevenuePlayerGroupsCheckedComboBoxEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grossRevenuePlayerGroupsCheckedComboBoxEdit.EditValue = "";
            this.grossRevenuePlayerGroupsCheckedComboBoxEdit.Location = new System.Drawing.Point(151, 27);
            this.grossRevenuePlayerGroupsCheckedComboBoxEdit.Name = "grossRevenuePlayerGroupsCheckedComboBoxEdit";
            this.grossRevenuePlayerGroupsCheckedComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.grossRevenuePlayerGroupsCheckedComboBoxEdit.Size = new System.Drawing.Size(197, 20);
            this.grossRevenuePlayerGroupsCheckedComboBoxEdit.TabIndex = 1;
            this.grossRevenuePlayerGroupsCheckedComboBoxEdit.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.CheckedComboBoxEdit_CustomDisplayText);
            // 
            // grossRevenuePercentsGridControl
            // 
            this.grossRevenuePercentsGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grossRevenuePercentsGridControl.Location = new System.Drawing.Point(11, 111);
            this.grossRevenuePercentsGridControl.MainView = this.grossRevenuePercentsGridView;
            this.grossRevenuePercentsGridControl.Name = "grossRevenuePercentsGridControl";
            this.grossRevenuePercentsGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.valueRepositoryItemTextEdit});
            this.grossRevenuePercentsGridControl.Size = new System.Drawing.Size(340, 205);
            this.grossRevenuePercentsGridControl.TabIndex = 4;
            this.grossRevenuePercentsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grossRevenuePercentsGridView});
            // 
            // grossRevenuePercentsGridView
            // 
            this.grossRevenuePercentsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.parameterGridColumn,
            this.valueGridColumn});
            this.grossRevenuePercentsGridView.GridControl = this.grossRevenuePercentsGridControl;
            this.grossRevenuePercentsGridView.Name = "grossRevenuePercentsGridView";
            this.grossRevenuePercentsGridView.OptionsCustomization.AllowColumnMoving = false;
            this.grossRevenuePercentsGridView.OptionsCustomization.AllowColumnResizing = false;
            this.grossRevenuePercentsGridView.OptionsCustomization.AllowFilter = false;
            this.grossRevenuePercentsGridView.OptionsCustomization.AllowGroup = false;
            this.grossRevenuePercentsGridView.OptionsView.ShowGroupPanel = false;
            this.grossRevenuePercentsGridView.OptionsView.ShowIndicator = false;
            this.grossRevenuePercentsGridView.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.grossRevenuePercentsGridView_InvalidRowException);
            this.grossRevenuePercentsGridView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.grossRevenuePercentsGridView_ValidateRow);
            // 
            // parameterGridColumn
            // 
            this.parameterGridColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.parameterGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.parameterGridColumn.Caption = "Game type";
            this.parameterGridColumn.Name = "parameterGridColumn";
            this.parameterGridColumn.OptionsColumn.AllowEdit = false;
            this.parameterGridColumn.Visible = true;
            this.parameterGridColumn.VisibleIndex = 0;
            this.parameterGridColumn.Width = 224;
            // 
            // valueGridColumn
            // 
            this.valueGridColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.valueGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.valueGridColumn.Caption = "Revenue %";
            this.valueGridColumn.ColumnEdit = this.valueRepositoryItemTextEdit;
            this.valueGridColumn.Name = "valueGridColumn";
            this.valueGridColumn.Visible = true;
            this.valueGridColumn.VisibleIndex = 1;
            this.valueGridColumn.Width = 87;
            // 
            // valueRepositoryItemTextEdit
            // 
            this.valueRepositoryItemTextEdit.AutoHeight = false;
            this.valueRepositoryItemTextEdit.Name = "valueRepositoryItemTextEdit";
            // 
            // grossRevenuePercentsLabelControl
            // 
            this.grossRevenuePercentsLabelControl.Location = new System.Drawing.Point(11, 89);
            this.grossRevenuePercentsLabelControl.Name = "grossRevenuePercentsLabelControl";
            this.grossRevenuePercentsLabelControl.Size = new System.Drawing.Size(136, 13);
            this.grossRevenuePercentsLabelControl.TabIndex = 3;
            this.grossRevenuePercentsLabelControl.Text = "Percents from player\'s game";
            // 
            // grossRevenueNoteLabelControl
            // 
            this.grossRevenueNoteLabelControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grossRevenueNoteLabelControl.Appearance.ForeColor = System.Drawing.Color.DarkGray;
            this.grossRevenueNoteLabelControl.Appearance.Options.UseForeColor = true;
            this.grossRevenueNoteLabelControl.Appearance.Options.UseTextOptions = true;
            this.grossRevenueNoteLabelControl.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.grossRevenueNoteLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.grossRevenueNoteLabelControl.Location = new System.Drawing.Point(18, 53);
            this.grossRevenueNoteLabelControl.Name = "grossRevenueNoteLabelControl";
            this.grossRevenueNoteLabelControl.Size = new System.Drawing.Size(330, 30);
            this.grossRevenueNoteLabelControl.TabIndex = 2;
            this.grossRevenueNoteLabelControl.Text = "If group is specified revenue from games will be paid only if player is in this g" +
    "roup";
            // 
            // grossRevenuePlayerGroupsLabelControl
            // 
            this.grossRevenuePlayerGroupsLabelControl.Location = new System.Drawing.Point(11, 30);
            this.grossRevenuePlayerGroupsLabelControl.Name = "grossRevenuePlayerGroupsLabelControl";
            this.grossRevenuePlayerGroupsLabelControl.Size = new System.Drawing.Size(113, 13);
            this.grossRevenuePlayerGroupsLabelControl.TabIndex = 0;
            this.grossRevenuePlayerGroupsLabelControl.Text = "Player must be in group";
            // 
            // dxValidationProvider
            // 
            this.dxValidationProvider.ValidateHiddenControls = false;
            // 
            // dxErrorProvider
            // 
            this.dxErrorProvider.ContainerControl = this;
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.grossRevenueGroupControl);
            this.layoutControl.Controls.Add(this.payPerAcquisitionGroupControl);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.Root;
            this.layoutControl.Size = new System.Drawing.Size(363, 445);
            this.layoutControl.TabIndex = 6;
            this.layoutControl.Text = "layoutControl1";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.payPerAcquisitionLayoutControlItem,
            this.grossRevenueGroupControlLayoutControlItem});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(363, 445);
            this.Root.TextVisible = false;
            // 
            // payPerAcquisitionLayoutControlItem
            // 
            this.payPerAcquisitionLayoutControlItem.Control = this.payPerAcquisitionGroupControl;
            this.payPerAcquisitionLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.payPerAcquisitionLayoutControlItem.MaxSize = new System.Drawing.Size(0, 116);
            this.payPerAcquisitionLayoutControlItem.MinSize = new System.Drawing.Size(5, 116);
            this.payPerAcquisitionLayoutControlItem.Name = "payPerAcquisitionLayoutControlItem";
            this.payPerAcquisitionLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 2);
            this.payPerAcquisitionLayoutControlItem.Size = new System.Drawing.Size(363, 116);
            this.payPerAcquisitionLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.payPerAcquisitionLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.payPerAcquisitionLayoutControlItem.TextVisible = false;
            // 
            // grossRevenueGroupControlLayoutControlItem
            // 
            this.grossRevenueGroupControlLayoutControlItem.Control = this.grossRevenueGroupControl;
            this.grossRevenueGroupControlLayoutControlItem.Location = new System.Drawing.Point(0, 116);
            this.grossRevenueGroupControlLayoutControlItem.Name = "grossRevenueGroupControlLayoutControlItem";
            this.grossRevenueGroupControlLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 2, 0);
            this.grossRevenueGroupControlLayoutControlItem.Size = new System.Drawing.Size(363, 329);
            this.grossRevenueGroupControlLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.grossRevenueGroupControlLayoutControlItem.TextVisible = false;
            // 
            // AgentRevenueSettingsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Name = "AgentRevenueSettingsControl";
            this.Size = new System.Drawing.Size(363, 445);
            ((System.ComponentModel.ISupportInitialize)(this.payPerAcquisitionGroupControl)).EndInit();
            this.payPerAcquisitionGroupControl.ResumeLayout(false);
            this.payPerAcquisitionGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.payPerAcquisitionPlayerGroupsCheckedComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.payPerAcquisitionPercentTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grossRevenueGroupControl)).EndInit();
            this.grossRevenueGroupControl.ResumeLayout(false);
            this.grossRevenueGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grossRevenuePlayerGroupsCheckedComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grossRevenuePercentsGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grossRevenuePercentsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRepositoryItemTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.payPerAcquisitionLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grossRevenueGroupControlLayoutControlItem)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
