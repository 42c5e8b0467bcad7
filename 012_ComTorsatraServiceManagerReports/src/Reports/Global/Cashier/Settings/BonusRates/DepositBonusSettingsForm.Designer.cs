namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusRates
{
    partial class DepositBonusSettingsForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DepositBonusSettingsForm));
            this.paymentSystmesGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.paymentSystemGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.currencyGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupByComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupByLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.saveSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.firstDepositGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.firstDepositBonusSettingsControl = new DepositBonusSettingsControl();
            this.nextDepositGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.nextDepositBonusSettingsControl = new DepositBonusSettingsControl();
            this.bonusSettingLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.bonusSettingLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.firstDepositLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.nextDepositLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.deletePersonalSettingsControl = new Com.Torsatra.ServiceManager.Reports.Reports.Common.GUI.DeletePersonalSettingsControl();
            this.splitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
            this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.changedSettingsLabelControl = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.paymentSystmesGroupControl)).BeginInit();
            this.paymentSystmesGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupByComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.firstDepositGroupControl)).BeginInit();
            this.firstDepositGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nextDepositGroupControl)).BeginInit();
            this.nextDepositGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bonusSettingLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.firstDepositLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nextDepositLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).BeginInit();
            this.splitContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // paymentSystmesGroupControl
            // 
            this.paymentSystmesGroupControl.Controls.Add(this.gridControl);
            this.paymentSystmesGroupControl.Controls.Add(this.groupByComboBoxEdit);
            this.paymentSystmesGroupControl.Controls.Add(this.groupByLabelControl);
            this.paymentSystmesGroupControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paymentSystmesGroupControl.Location = new System.Drawing.Point(0, 0);
            this.paymentSystmesGroupControl.Name = "paymentSystmesGroupControl";
            this.paymentSystmesGroupControl.Size = new System.Drawing.Size(174, 512);
            this.paymentSystmesGroupControl.TabIndex = 0;
            this.paymentSystmesGroupControl.Text = "Payment system && Currency";
            // 
            // gridControl
            // 
            this.gridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl.Location = new System.Drawing.Point(9, 63);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(157, 439);
            this.gridControl.TabIndex = 9;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
            this.gridView.Appearance.GroupRow.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.gridView.Appearance.GroupRow.ForeColor = System.Drawing.Color.Black;
            this.gridView.Appearance.GroupRow.Options.UseFont = true;
            this.gridView.Appearance.GroupRow.Options.UseForeColor = true;
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.paymentSystemGridColumn,
            this.currencyGridColumn});
            this.gridView.GridControl = this.gridControl;
            this.gridView.GroupFormat = "[#image]{1} {2}";
            this.gridView.Name = "gridView";
            this.gridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView.OptionsBehavior.AutoExpandAllGroups = true;
            this.gridView.OptionsMenu.EnableFooterMenu = false;
            this.gridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gridView.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridView.OptionsView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.gridView.OptionsView.ShowDetailButtons = false;
            this.gridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.OptionsView.ShowIndicator = false;
            this.gridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.currencyGridColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView_CustomDrawCell);
            this.gridView.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gridView_CustomRowCellEdit);
            this.gridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView_FocusedRowChanged);
            // 
            // paymentSystemGridColumn
            // 
            this.paymentSystemGridColumn.AppearanceCell.ForeColor = System.Drawing.Color.Black;
            this.paymentSystemGridColumn.AppearanceCell.Options.UseForeColor = true;
            this.paymentSystemGridColumn.Caption = "Payment System";
            this.paymentSystemGridColumn.FieldName = "PaymentSystem";
            this.paymentSystemGridColumn.FieldNameSortGroup = "PaymentSystemId";
            this.paymentSystemGridColumn.Name = "paymentSystemGridColumn";
            this.paymentSystemGridColumn.Visible = true;
            this.paymentSystemGridColumn.VisibleIndex = 0;
            // 
            // currencyGridColumn
            // 
            this.currencyGridColumn.AppearanceCell.ForeColor = System.Drawing.Color.Black;
            this.currencyGridColumn.AppearanceCell.Options.UseForeColor = true;
            this.currencyGridColumn.Caption = "Currency";
            this.currencyGridColumn.FieldName = "CurrencyCode";
            this.currencyGridColumn.Name = "currencyGridColumn";
            this.currencyGridColumn.Visible = true;
            this.currencyGridColumn.VisibleIndex = 1;
            // 
            // groupByComboBoxEdit
            // 
            this.groupByComboBoxEdit.EditValue = "";
            this.groupByComboBoxEdit.Location = new System.Drawing.Point(63, 32);
            this.groupByComboBoxEdit.Name = "groupByComboBoxEdit";
            this.groupByComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.groupByComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.groupByComboBoxEdit.Size = new System.Drawing.Size(103, 20);
            this.groupByComboBoxEdit.TabIndex = 1;
            this.groupByComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.paymentSystmesComboBoxEdit_SelectedIndexChanged);
            // 
            // groupByLabelControl
            // 
            this.groupByLabelControl.Location = new System.Drawing.Point(9, 35);
            this.groupByLabelControl.Name = "groupByLabelControl";
            this.groupByLabelControl.Size = new System.Drawing.Size(48, 13);
            this.groupByLabelControl.TabIndex = 0;
            this.groupByLabelControl.Text = "Group By:";
            // 
            // saveSimpleButton
            // 
            this.saveSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.saveSimpleButton.Location = new System.Drawing.Point(361, 537);
            this.saveSimpleButton.Name = "saveSimpleButton";
            this.saveSimpleButton.Size = new System.Drawing.Size(75, 23);
            this.saveSimpleButton.TabIndex = 6;
            this.saveSimpleButton.Text = "Save";
            this.saveSimpleButton.Click += new System.EventHandler(this.saveSimpleButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.Location = new System.Drawing.Point(442, 537);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 7;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // firstDepositGroupControl
            // 
            this.firstDepositGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.firstDepositGroupControl.Controls.Add(this.firstDepositBonusSettingsControl);
            this.firstDepositGroupControl.Location = new System.Drawing.Point(2, 28);
            this.firstDepositGroupControl.Name = "firstDepositGroupControl";
            this.firstDepositGroupControl.Size = new System.Drawing.Size(316, 235);
            this.firstDepositGroupControl.TabIndex = 2;
            this.firstDepositGroupControl.Text = "First deposit";
            // 
            // firstDepositBonusSettingsControl
            // 
            this.firstDepositBonusSettingsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.firstDepositBonusSettingsControl.Location = new System.Drawing.Point(2, 20);
            this.firstDepositBonusSettingsControl.Name = "firstDepositBonusSettingsControl";
            this.firstDepositBonusSettingsControl.Size = new System.Drawing.Size(312, 213);
            this.firstDepositBonusSettingsControl.TabIndex = 0;
            // 
            // nextDepositGroupControl
            // 
            this.nextDepositGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nextDepositGroupControl.Controls.Add(this.nextDepositBonusSettingsControl);
            this.nextDepositGroupControl.Location = new System.Drawing.Point(2, 275);
            this.nextDepositGroupControl.Name = "nextDepositGroupControl";
            this.nextDepositGroupControl.Size = new System.Drawing.Size(316, 235);
            this.nextDepositGroupControl.TabIndex = 3;
            this.nextDepositGroupControl.Text = "Next deposit";
            // 
            // nextDepositBonusSettingsControl
            // 
            this.nextDepositBonusSettingsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nextDepositBonusSettingsControl.Location = new System.Drawing.Point(2, 20);
            this.nextDepositBonusSettingsControl.Name = "nextDepositBonusSettingsControl";
            this.nextDepositBonusSettingsControl.Size = new System.Drawing.Size(312, 213);
            this.nextDepositBonusSettingsControl.TabIndex = 0;
            // 
            // bonusSettingLabelControl
            // 
            this.bonusSettingLabelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bonusSettingLabelControl.Location = new System.Drawing.Point(2, 2);
            this.bonusSettingLabelControl.Name = "bonusSettingLabelControl";
            this.bonusSettingLabelControl.Size = new System.Drawing.Size(63, 13);
            this.bonusSettingLabelControl.StyleController = this.layoutControl;
            this.bonusSettingLabelControl.TabIndex = 1;
            this.bonusSettingLabelControl.Text = "setting";
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Controls.Add(this.firstDepositGroupControl);
            this.layoutControl.Controls.Add(this.bonusSettingLabelControl);
            this.layoutControl.Controls.Add(this.nextDepositGroupControl);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(5, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutControlGroup;
            this.layoutControl.Size = new System.Drawing.Size(320, 512);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl1";
            // 
            // layoutControlGroup
            // 
            this.layoutControlGroup.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup.GroupBordersVisible = false;
            this.layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.bonusSettingLayoutControlItem,
            this.firstDepositLayoutControlItem,
            this.nextDepositLayoutControlItem});
            this.layoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup.Name = "layoutControlGroup";
            this.layoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup.Size = new System.Drawing.Size(320, 512);
            this.layoutControlGroup.TextVisible = false;
            // 
            // bonusSettingLayoutControlItem
            // 
            this.bonusSettingLayoutControlItem.Control = this.bonusSettingLabelControl;
            this.bonusSettingLayoutControlItem.CustomizationFormText = "layoutControlItem1";
            this.bonusSettingLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.bonusSettingLayoutControlItem.Name = "bonusSettingLayoutControlItem";
            this.bonusSettingLayoutControlItem.Size = new System.Drawing.Size(320, 26);
            this.bonusSettingLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 9);
            this.bonusSettingLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.bonusSettingLayoutControlItem.TextVisible = false;
            // 
            // firstDepositLayoutControlItem
            // 
            this.firstDepositLayoutControlItem.Control = this.firstDepositGroupControl;
            this.firstDepositLayoutControlItem.CustomizationFormText = "layoutControlItem2";
            this.firstDepositLayoutControlItem.Location = new System.Drawing.Point(0, 26);
            this.firstDepositLayoutControlItem.Name = "firstDepositLayoutControlItem";
            this.firstDepositLayoutControlItem.Size = new System.Drawing.Size(320, 243);
            this.firstDepositLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 4);
            this.firstDepositLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.firstDepositLayoutControlItem.TextVisible = false;
            // 
            // nextDepositLayoutControlItem
            // 
            this.nextDepositLayoutControlItem.Control = this.nextDepositGroupControl;
            this.nextDepositLayoutControlItem.CustomizationFormText = "layoutControlItem3";
            this.nextDepositLayoutControlItem.Location = new System.Drawing.Point(0, 269);
            this.nextDepositLayoutControlItem.Name = "nextDepositLayoutControlItem";
            this.nextDepositLayoutControlItem.Size = new System.Drawing.Size(320, 243);
            this.nextDepositLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 4, 0);
            this.nextDepositLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.nextDepositLayoutControlItem.TextVisible = false;
            // 
            // deletePersonalSettingsControl
            // 
            this.deletePersonalSettingsControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.deletePersonalSettingsControl.DeletePersonalSettings = false;
            this.deletePersonalSettingsControl.Location = new System.Drawing.Point(10, 526);
            this.deletePersonalSettingsControl.Name = "deletePersonalSettingsControl";
            this.deletePersonalSettingsControl.Size = new System.Drawing.Size(254, 45);
            this.deletePersonalSettingsControl.TabIndex = 4;
            // 
            // splitContainerControl
            // 
            this.splitContainerControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainerControl.Location = new System.Drawing.Point(10, 12);
            this.splitContainerControl.Name = "splitContainerControl";
            this.splitContainerControl.Panel1.Controls.Add(this.paymentSystmesGroupControl);
            this.splitContainerControl.Panel1.MinSize = 179;
            this.splitContainerControl.Panel1.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.splitContainerControl.Panel1.Text = "Panel1";
            this.splitContainerControl.Panel2.Controls.Add(this.layoutControl);
            this.splitContainerControl.Panel2.MinSize = 324;
            this.splitContainerControl.Panel2.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.splitContainerControl.Panel2.Text = "Panel2";
            this.splitContainerControl.Size = new System.Drawing.Size(509, 512);
            this.splitContainerControl.SplitterPosition = 179;
            this.splitContainerControl.TabIndex = 8;
            this.splitContainerControl.Text = "splitContainerControl1";
            // 
            // imageCollection
            // 
            this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection.ImageStream")));
            this.imageCollection.Images.SetKeyName(0, "specific.png");
            this.imageCollection.Images.SetKeyName(1, "changed.png");
            // 
            // changedSettingsLabelControl
            // 
            this.changedSettingsLabelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.changedSettingsLabelControl.Location = new System.Drawing.Point(257, 542);
            this.changedSettingsLabelControl.Name = "changedSettingsLabelControl";
            this.changedSettingsLabelControl.Size = new System.Drawing.Size(97, 13);
            this.changedSettingsLabelControl.TabIndex = 9;
            this.changedSettingsLabelControl.Text = "XX settings changed";
            // 
            // DepositBonusSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(529, 573);
            this.Controls.Add(this.changedSettingsLabelControl);
            this.Controls.Add(this.splitContainerControl);
            this.Controls.Add(this.deletePersonalSettingsControl);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.saveSimpleButton);
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(537, 400);
            this.Name = "DepositBonusSettingsForm";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "DepositBonusSettingsForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DepositBonusSettingsForm_FormClosed);
            this.Load += new System.EventHandler(this.DepositBonusSettingsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.paymentSystmesGroupControl)).EndInit();
            this.paymentSystmesGroupControl.ResumeLayout(false);
            this.paymentSystmesGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupByComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.firstDepositGroupControl)).EndInit();
            this.firstDepositGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nextDepositGroupControl)).EndInit();
            this.nextDepositGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bonusSettingLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.firstDepositLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nextDepositLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).EndInit();
            this.splitContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl paymentSystmesGroupControl;
        private DevExpress.XtraEditors.LabelControl groupByLabelControl;
        private DevExpress.XtraEditors.ComboBoxEdit groupByComboBoxEdit;
        private DevExpress.XtraEditors.SimpleButton saveSimpleButton;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraEditors.GroupControl firstDepositGroupControl;
        private DevExpress.XtraEditors.GroupControl nextDepositGroupControl;
        private DevExpress.XtraEditors.LabelControl bonusSettingLabelControl;
        private DepositBonusSettingsControl firstDepositBonusSettingsControl;
        private DepositBonusSettingsControl nextDepositBonusSettingsControl;
        private Common.GUI.DeletePersonalSettingsControl deletePersonalSettingsControl;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem bonusSettingLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem firstDepositLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem nextDepositLayoutControlItem;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraGrid.Columns.GridColumn paymentSystemGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn currencyGridColumn;
        private DevExpress.Utils.ImageCollection imageCollection;
        private DevExpress.XtraEditors.LabelControl changedSettingsLabelControl;
    }
}
