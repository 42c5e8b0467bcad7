namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.Status
{
  partial class ChangePlayerStatusForm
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

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.actionsGroupControl = new DevExpress.XtraEditors.GroupControl();
      this.actionsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.affiliateLabelControl = new DevExpress.XtraEditors.LabelControl();
      this.playerLabelControl = new DevExpress.XtraEditors.LabelControl();
      this.additionalActionsLabelControl = new DevExpress.XtraEditors.LabelControl();
      this.commentMemoEdit = new DevExpress.XtraEditors.MemoEdit();
      this.referredActionsLabelControl = new DevExpress.XtraEditors.LabelControl();
      this.blackListGridControl = new DevExpress.XtraGrid.GridControl();
      this.blackListGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.typeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.valueGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.groupGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.referrerFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
      this.cancelRelationshipsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
      this.revenueAdjustmentFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
      this.revenueAdjustmentCheckEdit = new DevExpress.XtraEditors.CheckEdit();
      this.revenueAdjustmentTextEdit = new DevExpress.XtraEditors.TextEdit();
      this.revenueAdjustmentLabelControl = new DevExpress.XtraEditors.LabelControl();
      this.referrerNotificationFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
      this.referrerNotificationCheckEdit = new DevExpress.XtraEditors.CheckEdit();
      this.referrerNotificationTemplateComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
      this.checkBoxFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
      this.sendPlayerNotificationCheckEdit = new DevExpress.XtraEditors.CheckEdit();
      this.cashoutsFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
      this.cancelActiveCashoutsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
      this.cashoutsPictureEdit = new DevExpress.XtraEditors.PictureEdit();
      this.lockedBonusesFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
      this.cancelLockedBonusesCheckEdit = new DevExpress.XtraEditors.CheckEdit();
      this.lockedBonusesPictureEdit = new DevExpress.XtraEditors.PictureEdit();
      this.blackListCheckEdit = new DevExpress.XtraEditors.CheckEdit();
      this.datePerionPanel = new System.Windows.Forms.Panel();
      this.countPeriodSpinEdit = new DevExpress.XtraEditors.SpinEdit();
      this.untilDateLabelControl = new DevExpress.XtraEditors.LabelControl();
      this.dateRangeComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
      this.periodRadioGroup = new DevExpress.XtraEditors.RadioGroup();
      this.buttonsFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
      this.actionButton = new DevExpress.XtraEditors.SimpleButton();
      this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
      this.dxValidationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
      this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.timer = new System.Windows.Forms.Timer(this.components);
      this.commentLabelControl = new DevExpress.XtraEditors.LabelControl();
      ((System.ComponentModel.ISupportInitialize)(this.actionsGroupControl)).BeginInit();
      this.actionsGroupControl.SuspendLayout();
      this.actionsTableLayoutPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.commentMemoEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.blackListGridControl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.blackListGridView)).BeginInit();
      this.referrerFlowLayoutPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.cancelRelationshipsCheckEdit.Properties)).BeginInit();
      this.revenueAdjustmentFlowLayoutPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.revenueAdjustmentCheckEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.revenueAdjustmentTextEdit.Properties)).BeginInit();
      this.referrerNotificationFlowLayoutPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.referrerNotificationCheckEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.referrerNotificationTemplateComboBoxEdit.Properties)).BeginInit();
      this.checkBoxFlowLayoutPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.sendPlayerNotificationCheckEdit.Properties)).BeginInit();
      this.cashoutsFlowLayoutPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.cancelActiveCashoutsCheckEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cashoutsPictureEdit.Properties)).BeginInit();
      this.lockedBonusesFlowLayoutPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.cancelLockedBonusesCheckEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lockedBonusesPictureEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.blackListCheckEdit.Properties)).BeginInit();
      this.datePerionPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.countPeriodSpinEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dateRangeComboBoxEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.periodRadioGroup.Properties)).BeginInit();
      this.buttonsFlowLayoutPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).BeginInit();
      this.tableLayoutPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // actionsGroupControl
      // 
      this.actionsGroupControl.AutoSize = true;
      this.actionsGroupControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.actionsGroupControl.Controls.Add(this.actionsTableLayoutPanel);
      this.actionsGroupControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.actionsGroupControl.Location = new System.Drawing.Point(13, 13);
      this.actionsGroupControl.Name = "actionsGroupControl";
      this.actionsGroupControl.Size = new System.Drawing.Size(407, 634);
      this.actionsGroupControl.TabIndex = 0;
      this.actionsGroupControl.Text = "Actions";
      // 
      // actionsTableLayoutPanel
      // 
      this.actionsTableLayoutPanel.AutoSize = true;
      this.actionsTableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.actionsTableLayoutPanel.ColumnCount = 1;
      this.actionsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.actionsTableLayoutPanel.Controls.Add(this.affiliateLabelControl, 0, 4);
      this.actionsTableLayoutPanel.Controls.Add(this.playerLabelControl, 0, 0);
      this.actionsTableLayoutPanel.Controls.Add(this.additionalActionsLabelControl, 0, 2);
      this.actionsTableLayoutPanel.Controls.Add(this.referredActionsLabelControl, 0, 6);
      this.actionsTableLayoutPanel.Controls.Add(this.blackListGridControl, 0, 4);
      this.actionsTableLayoutPanel.Controls.Add(this.referrerFlowLayoutPanel, 0, 7);
      this.actionsTableLayoutPanel.Controls.Add(this.checkBoxFlowLayoutPanel, 0, 3);
      this.actionsTableLayoutPanel.Controls.Add(this.datePerionPanel, 0, 1);
      this.actionsTableLayoutPanel.Controls.Add(this.commentLabelControl, 0, 9);
      this.actionsTableLayoutPanel.Controls.Add(this.commentMemoEdit, 0, 10);
      this.actionsTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.actionsTableLayoutPanel.Location = new System.Drawing.Point(2, 23);
      this.actionsTableLayoutPanel.Name = "actionsTableLayoutPanel";
      this.actionsTableLayoutPanel.RowCount = 11;
      this.actionsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.actionsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.actionsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.actionsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.actionsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.actionsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.actionsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.actionsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.actionsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
      this.actionsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
      this.actionsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 80F));
      this.actionsTableLayoutPanel.Size = new System.Drawing.Size(403, 609);
      this.actionsTableLayoutPanel.TabIndex = 0;
      // 
      // affiliateLabelControl
      // 
      this.affiliateLabelControl.AllowHtmlString = true;
      this.affiliateLabelControl.Location = new System.Drawing.Point(3, 336);
      this.affiliateLabelControl.Name = "affiliateLabelControl";
      this.affiliateLabelControl.Size = new System.Drawing.Size(44, 13);
      this.affiliateLabelControl.TabIndex = 8;
      this.affiliateLabelControl.Text = "<b>Affiliate</b>";
      // 
      // playerLabelControl
      // 
      this.playerLabelControl.AllowHtmlString = true;
      this.playerLabelControl.Location = new System.Drawing.Point(3, 3);
      this.playerLabelControl.Name = "playerLabelControl";
      this.playerLabelControl.Size = new System.Drawing.Size(63, 13);
      this.playerLabelControl.TabIndex = 7;
      this.playerLabelControl.Text = "labelControl1";
      // 
      // additionalActionsLabelControl
      // 
      this.additionalActionsLabelControl.AllowHtmlString = true;
      this.additionalActionsLabelControl.Location = new System.Drawing.Point(3, 105);
      this.additionalActionsLabelControl.Name = "additionalActionsLabelControl";
      this.additionalActionsLabelControl.Size = new System.Drawing.Size(101, 13);
      this.additionalActionsLabelControl.TabIndex = 0;
      this.additionalActionsLabelControl.Text = "<b>Additional actions</b>";
      // 
      // commentMemoEdit
      // 
      this.commentMemoEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.commentMemoEdit.Location = new System.Drawing.Point(3, 502);
      this.commentMemoEdit.Name = "commentMemoEdit";
      this.commentMemoEdit.Size = new System.Drawing.Size(397, 104);
      this.commentMemoEdit.TabIndex = 5;
      // 
      // referredActionsLabelControl
      // 
      this.referredActionsLabelControl.AllowHtmlString = true;
      this.referredActionsLabelControl.Cursor = System.Windows.Forms.Cursors.Hand;
      this.referredActionsLabelControl.Location = new System.Drawing.Point(3, 355);
      this.referredActionsLabelControl.Name = "referredActionsLabelControl";
      this.referredActionsLabelControl.Size = new System.Drawing.Size(250, 13);
      this.referredActionsLabelControl.TabIndex = 2;
      this.referredActionsLabelControl.Text = "Referred to <AgentOrAffiliateLogin>. Revenue: <RevenueAmount> <href>Actions</href>";
      this.referredActionsLabelControl.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.referredActionsLabelControl_HyperlinkClick);
      // 
      // blackListGridControl
      // 
      this.blackListGridControl.Cursor = System.Windows.Forms.Cursors.Default;
      this.blackListGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.blackListGridControl.Location = new System.Drawing.Point(21, 233);
      this.blackListGridControl.MainView = this.blackListGridView;
      this.blackListGridControl.Margin = new System.Windows.Forms.Padding(21, 3, 3, 3);
      this.blackListGridControl.MinimumSize = new System.Drawing.Size(0, 103);
      this.blackListGridControl.Name = "blackListGridControl";
      this.blackListGridControl.Size = new System.Drawing.Size(379, 103);
      this.blackListGridControl.TabIndex = 1;
      this.blackListGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.blackListGridView});
      // 
      // blackListGridView
      // 
      this.blackListGridView.Appearance.FocusedCell.BackColor = System.Drawing.Color.White;
      this.blackListGridView.Appearance.FocusedCell.Options.UseBackColor = true;
      this.blackListGridView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(220)))), ((int)(((byte)(227)))));
      this.blackListGridView.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
      this.blackListGridView.Appearance.FocusedRow.Options.UseBackColor = true;
      this.blackListGridView.Appearance.FocusedRow.Options.UseForeColor = true;
      this.blackListGridView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(220)))), ((int)(((byte)(227)))));
      this.blackListGridView.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
      this.blackListGridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
      this.blackListGridView.Appearance.HideSelectionRow.Options.UseForeColor = true;
      this.blackListGridView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(220)))), ((int)(((byte)(227)))));
      this.blackListGridView.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
      this.blackListGridView.Appearance.SelectedRow.Options.UseBackColor = true;
      this.blackListGridView.Appearance.SelectedRow.Options.UseForeColor = true;
      this.blackListGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.typeGridColumn,
            this.valueGridColumn,
            this.groupGridColumn});
      this.blackListGridView.GridControl = this.blackListGridControl;
      this.blackListGridView.GroupCount = 1;
      this.blackListGridView.Name = "blackListGridView";
      this.blackListGridView.OptionsBehavior.AutoExpandAllGroups = true;
      this.blackListGridView.OptionsMenu.EnableColumnMenu = false;
      this.blackListGridView.OptionsMenu.EnableFooterMenu = false;
      this.blackListGridView.OptionsMenu.EnableGroupPanelMenu = false;
      this.blackListGridView.OptionsSelection.MultiSelect = true;
      this.blackListGridView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
      this.blackListGridView.OptionsView.ShowColumnHeaders = false;
      this.blackListGridView.OptionsView.ShowGroupPanel = false;
      this.blackListGridView.OptionsView.ShowIndicator = false;
      this.blackListGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.groupGridColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
      this.blackListGridView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.blackListGridView_CustomDrawCell);
      this.blackListGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.blackListGridView_SelectionChanged);
      // 
      // typeGridColumn
      // 
      this.typeGridColumn.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(238)))), ((int)(((byte)(241)))));
      this.typeGridColumn.AppearanceCell.Options.UseBackColor = true;
      this.typeGridColumn.Caption = "Type";
      this.typeGridColumn.Name = "typeGridColumn";
      this.typeGridColumn.OptionsColumn.AllowEdit = false;
      this.typeGridColumn.OptionsColumn.AllowFocus = false;
      this.typeGridColumn.OptionsColumn.ReadOnly = true;
      this.typeGridColumn.Visible = true;
      this.typeGridColumn.VisibleIndex = 1;
      this.typeGridColumn.Width = 170;
      // 
      // valueGridColumn
      // 
      this.valueGridColumn.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(238)))), ((int)(((byte)(241)))));
      this.valueGridColumn.AppearanceCell.Options.UseBackColor = true;
      this.valueGridColumn.Caption = "Value";
      this.valueGridColumn.Name = "valueGridColumn";
      this.valueGridColumn.OptionsColumn.AllowEdit = false;
      this.valueGridColumn.OptionsColumn.AllowFocus = false;
      this.valueGridColumn.OptionsColumn.ReadOnly = true;
      this.valueGridColumn.Visible = true;
      this.valueGridColumn.VisibleIndex = 2;
      this.valueGridColumn.Width = 295;
      // 
      // groupGridColumn
      // 
      this.groupGridColumn.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(238)))), ((int)(((byte)(241)))));
      this.groupGridColumn.AppearanceCell.Options.UseBackColor = true;
      this.groupGridColumn.Caption = "Group";
      this.groupGridColumn.Name = "groupGridColumn";
      this.groupGridColumn.OptionsColumn.AllowEdit = false;
      this.groupGridColumn.OptionsColumn.AllowFocus = false;
      this.groupGridColumn.Visible = true;
      this.groupGridColumn.VisibleIndex = 3;
      // 
      // referrerFlowLayoutPanel
      // 
      this.referrerFlowLayoutPanel.AutoSize = true;
      this.referrerFlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.referrerFlowLayoutPanel.Controls.Add(this.cancelRelationshipsCheckEdit);
      this.referrerFlowLayoutPanel.Controls.Add(this.revenueAdjustmentFlowLayoutPanel);
      this.referrerFlowLayoutPanel.Controls.Add(this.referrerNotificationFlowLayoutPanel);
      this.referrerFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
      this.referrerFlowLayoutPanel.Location = new System.Drawing.Point(0, 371);
      this.referrerFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
      this.referrerFlowLayoutPanel.Name = "referrerFlowLayoutPanel";
      this.referrerFlowLayoutPanel.Padding = new System.Windows.Forms.Padding(12, 0, 0, 0);
      this.referrerFlowLayoutPanel.Size = new System.Drawing.Size(403, 78);
      this.referrerFlowLayoutPanel.TabIndex = 3;
      this.referrerFlowLayoutPanel.WrapContents = false;
      // 
      // cancelRelationshipsCheckEdit
      // 
      this.cancelRelationshipsCheckEdit.Location = new System.Drawing.Point(15, 3);
      this.cancelRelationshipsCheckEdit.Name = "cancelRelationshipsCheckEdit";
      this.cancelRelationshipsCheckEdit.Properties.AutoWidth = true;
      this.cancelRelationshipsCheckEdit.Properties.Caption = "Cancel agent/affiliate relationships";
      this.cancelRelationshipsCheckEdit.Size = new System.Drawing.Size(189, 20);
      this.cancelRelationshipsCheckEdit.TabIndex = 0;
      // 
      // revenueAdjustmentFlowLayoutPanel
      // 
      this.revenueAdjustmentFlowLayoutPanel.AutoSize = true;
      this.revenueAdjustmentFlowLayoutPanel.Controls.Add(this.revenueAdjustmentCheckEdit);
      this.revenueAdjustmentFlowLayoutPanel.Controls.Add(this.revenueAdjustmentTextEdit);
      this.revenueAdjustmentFlowLayoutPanel.Controls.Add(this.revenueAdjustmentLabelControl);
      this.revenueAdjustmentFlowLayoutPanel.Location = new System.Drawing.Point(12, 26);
      this.revenueAdjustmentFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
      this.revenueAdjustmentFlowLayoutPanel.Name = "revenueAdjustmentFlowLayoutPanel";
      this.revenueAdjustmentFlowLayoutPanel.Size = new System.Drawing.Size(395, 26);
      this.revenueAdjustmentFlowLayoutPanel.TabIndex = 1;
      this.revenueAdjustmentFlowLayoutPanel.WrapContents = false;
      // 
      // revenueAdjustmentCheckEdit
      // 
      this.revenueAdjustmentCheckEdit.Location = new System.Drawing.Point(3, 3);
      this.revenueAdjustmentCheckEdit.Name = "revenueAdjustmentCheckEdit";
      this.revenueAdjustmentCheckEdit.Properties.AutoWidth = true;
      this.revenueAdjustmentCheckEdit.Properties.Caption = "Adjust revenue to:";
      this.revenueAdjustmentCheckEdit.Size = new System.Drawing.Size(114, 20);
      this.revenueAdjustmentCheckEdit.TabIndex = 0;
      this.revenueAdjustmentCheckEdit.CheckedChanged += new System.EventHandler(this.revenueAdjustmentCheckEdit_CheckedChanged);
      // 
      // revenueAdjustmentTextEdit
      // 
      this.revenueAdjustmentTextEdit.Location = new System.Drawing.Point(123, 3);
      this.revenueAdjustmentTextEdit.Name = "revenueAdjustmentTextEdit";
      this.revenueAdjustmentTextEdit.Size = new System.Drawing.Size(100, 20);
      this.revenueAdjustmentTextEdit.TabIndex = 1;
      // 
      // revenueAdjustmentLabelControl
      // 
      this.revenueAdjustmentLabelControl.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.revenueAdjustmentLabelControl.Location = new System.Drawing.Point(229, 6);
      this.revenueAdjustmentLabelControl.Name = "revenueAdjustmentLabelControl";
      this.revenueAdjustmentLabelControl.Size = new System.Drawing.Size(163, 13);
      this.revenueAdjustmentLabelControl.TabIndex = 2;
      this.revenueAdjustmentLabelControl.Text = "CurrencyCode (must be negative)";
      // 
      // referrerNotificationFlowLayoutPanel
      // 
      this.referrerNotificationFlowLayoutPanel.AutoSize = true;
      this.referrerNotificationFlowLayoutPanel.Controls.Add(this.referrerNotificationCheckEdit);
      this.referrerNotificationFlowLayoutPanel.Controls.Add(this.referrerNotificationTemplateComboBoxEdit);
      this.referrerNotificationFlowLayoutPanel.Location = new System.Drawing.Point(28, 52);
      this.referrerNotificationFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(16, 0, 0, 0);
      this.referrerNotificationFlowLayoutPanel.Name = "referrerNotificationFlowLayoutPanel";
      this.referrerNotificationFlowLayoutPanel.Size = new System.Drawing.Size(286, 26);
      this.referrerNotificationFlowLayoutPanel.TabIndex = 2;
      this.referrerNotificationFlowLayoutPanel.WrapContents = false;
      // 
      // referrerNotificationCheckEdit
      // 
      this.referrerNotificationCheckEdit.Location = new System.Drawing.Point(3, 3);
      this.referrerNotificationCheckEdit.Name = "referrerNotificationCheckEdit";
      this.referrerNotificationCheckEdit.Properties.AutoWidth = true;
      this.referrerNotificationCheckEdit.Properties.Caption = "Send agent/affiliate notification";
      this.referrerNotificationCheckEdit.Size = new System.Drawing.Size(174, 20);
      this.referrerNotificationCheckEdit.TabIndex = 0;
      this.referrerNotificationCheckEdit.CheckedChanged += new System.EventHandler(this.referrerNotificationCheckEdit_CheckedChanged);
      // 
      // referrerNotificationTemplateComboBoxEdit
      // 
      this.referrerNotificationTemplateComboBoxEdit.Location = new System.Drawing.Point(183, 3);
      this.referrerNotificationTemplateComboBoxEdit.Name = "referrerNotificationTemplateComboBoxEdit";
      this.referrerNotificationTemplateComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.referrerNotificationTemplateComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.referrerNotificationTemplateComboBoxEdit.Size = new System.Drawing.Size(100, 20);
      this.referrerNotificationTemplateComboBoxEdit.TabIndex = 1;
      // 
      // checkBoxFlowLayoutPanel
      // 
      this.checkBoxFlowLayoutPanel.AutoSize = true;
      this.checkBoxFlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.checkBoxFlowLayoutPanel.Controls.Add(this.sendPlayerNotificationCheckEdit);
      this.checkBoxFlowLayoutPanel.Controls.Add(this.cashoutsFlowLayoutPanel);
      this.checkBoxFlowLayoutPanel.Controls.Add(this.lockedBonusesFlowLayoutPanel);
      this.checkBoxFlowLayoutPanel.Controls.Add(this.blackListCheckEdit);
      this.checkBoxFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
      this.checkBoxFlowLayoutPanel.Location = new System.Drawing.Point(0, 127);
      this.checkBoxFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
      this.checkBoxFlowLayoutPanel.Name = "checkBoxFlowLayoutPanel";
      this.checkBoxFlowLayoutPanel.Padding = new System.Windows.Forms.Padding(12, 0, 0, 0);
      this.checkBoxFlowLayoutPanel.Size = new System.Drawing.Size(178, 103);
      this.checkBoxFlowLayoutPanel.TabIndex = 0;
      this.checkBoxFlowLayoutPanel.WrapContents = false;
      // 
      // sendPlayerNotificationCheckEdit
      // 
      this.sendPlayerNotificationCheckEdit.Location = new System.Drawing.Point(15, 3);
      this.sendPlayerNotificationCheckEdit.Name = "sendPlayerNotificationCheckEdit";
      this.sendPlayerNotificationCheckEdit.Properties.AutoWidth = true;
      this.sendPlayerNotificationCheckEdit.Properties.Caption = "Send player notification";
      this.sendPlayerNotificationCheckEdit.Size = new System.Drawing.Size(136, 20);
      this.sendPlayerNotificationCheckEdit.TabIndex = 1;
      // 
      // cashoutsFlowLayoutPanel
      // 
      this.cashoutsFlowLayoutPanel.AutoSize = true;
      this.cashoutsFlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.cashoutsFlowLayoutPanel.Controls.Add(this.cancelActiveCashoutsCheckEdit);
      this.cashoutsFlowLayoutPanel.Controls.Add(this.cashoutsPictureEdit);
      this.cashoutsFlowLayoutPanel.Location = new System.Drawing.Point(12, 26);
      this.cashoutsFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
      this.cashoutsFlowLayoutPanel.Name = "cashoutsFlowLayoutPanel";
      this.cashoutsFlowLayoutPanel.Size = new System.Drawing.Size(166, 26);
      this.cashoutsFlowLayoutPanel.TabIndex = 2;
      // 
      // cancelActiveCashoutsCheckEdit
      // 
      this.cancelActiveCashoutsCheckEdit.Location = new System.Drawing.Point(3, 3);
      this.cancelActiveCashoutsCheckEdit.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
      this.cancelActiveCashoutsCheckEdit.Name = "cancelActiveCashoutsCheckEdit";
      this.cancelActiveCashoutsCheckEdit.Properties.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
      this.cancelActiveCashoutsCheckEdit.Properties.AutoWidth = true;
      this.cancelActiveCashoutsCheckEdit.Properties.Caption = "Cancel opened cashouts";
      this.cancelActiveCashoutsCheckEdit.Size = new System.Drawing.Size(140, 20);
      this.cancelActiveCashoutsCheckEdit.TabIndex = 0;
      // 
      // cashoutsPictureEdit
      // 
      this.cashoutsPictureEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
      this.cashoutsPictureEdit.Cursor = System.Windows.Forms.Cursors.Default;
      this.cashoutsPictureEdit.EditValue = global::Com.Torsatra.ServiceManager.Reports.Properties.Resources.info;
      this.cashoutsPictureEdit.Enabled = false;
      this.cashoutsPictureEdit.Location = new System.Drawing.Point(143, 3);
      this.cashoutsPictureEdit.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
      this.cashoutsPictureEdit.Name = "cashoutsPictureEdit";
      this.cashoutsPictureEdit.Properties.AllowFocused = false;
      this.cashoutsPictureEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.cashoutsPictureEdit.Properties.Appearance.Options.UseBackColor = true;
      this.cashoutsPictureEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.cashoutsPictureEdit.Properties.ReadOnly = true;
      this.cashoutsPictureEdit.Properties.ShowMenu = false;
      this.cashoutsPictureEdit.Size = new System.Drawing.Size(20, 20);
      this.cashoutsPictureEdit.TabIndex = 1;
      this.cashoutsPictureEdit.ToolTip = "Player has no opened cashouts";
      // 
      // lockedBonusesFlowLayoutPanel
      // 
      this.lockedBonusesFlowLayoutPanel.AutoSize = true;
      this.lockedBonusesFlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.lockedBonusesFlowLayoutPanel.Controls.Add(this.cancelLockedBonusesCheckEdit);
      this.lockedBonusesFlowLayoutPanel.Controls.Add(this.lockedBonusesPictureEdit);
      this.lockedBonusesFlowLayoutPanel.Location = new System.Drawing.Point(12, 52);
      this.lockedBonusesFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
      this.lockedBonusesFlowLayoutPanel.Name = "lockedBonusesFlowLayoutPanel";
      this.lockedBonusesFlowLayoutPanel.Size = new System.Drawing.Size(157, 26);
      this.lockedBonusesFlowLayoutPanel.TabIndex = 3;
      // 
      // cancelLockedBonusesCheckEdit
      // 
      this.cancelLockedBonusesCheckEdit.Location = new System.Drawing.Point(3, 3);
      this.cancelLockedBonusesCheckEdit.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
      this.cancelLockedBonusesCheckEdit.Name = "cancelLockedBonusesCheckEdit";
      this.cancelLockedBonusesCheckEdit.Properties.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
      this.cancelLockedBonusesCheckEdit.Properties.AutoWidth = true;
      this.cancelLockedBonusesCheckEdit.Properties.Caption = "Cancel locked bonuses";
      this.cancelLockedBonusesCheckEdit.Size = new System.Drawing.Size(131, 20);
      this.cancelLockedBonusesCheckEdit.TabIndex = 0;
      // 
      // lockedBonusesPictureEdit
      // 
      this.lockedBonusesPictureEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
      this.lockedBonusesPictureEdit.Cursor = System.Windows.Forms.Cursors.Default;
      this.lockedBonusesPictureEdit.EditValue = global::Com.Torsatra.ServiceManager.Reports.Properties.Resources.info;
      this.lockedBonusesPictureEdit.Enabled = false;
      this.lockedBonusesPictureEdit.Location = new System.Drawing.Point(134, 3);
      this.lockedBonusesPictureEdit.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
      this.lockedBonusesPictureEdit.Name = "lockedBonusesPictureEdit";
      this.lockedBonusesPictureEdit.Properties.AllowFocused = false;
      this.lockedBonusesPictureEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.lockedBonusesPictureEdit.Properties.Appearance.Options.UseBackColor = true;
      this.lockedBonusesPictureEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.lockedBonusesPictureEdit.Properties.ReadOnly = true;
      this.lockedBonusesPictureEdit.Properties.ShowMenu = false;
      this.lockedBonusesPictureEdit.Size = new System.Drawing.Size(20, 20);
      this.lockedBonusesPictureEdit.TabIndex = 1;
      this.lockedBonusesPictureEdit.ToolTip = "Player has no locked bonuses";
      // 
      // blackListCheckEdit
      // 
      this.blackListCheckEdit.Location = new System.Drawing.Point(15, 81);
      this.blackListCheckEdit.Name = "blackListCheckEdit";
      this.blackListCheckEdit.Properties.AutoWidth = true;
      this.blackListCheckEdit.Properties.Caption = "Add player data to Black List";
      this.blackListCheckEdit.Size = new System.Drawing.Size(159, 20);
      this.blackListCheckEdit.TabIndex = 4;
      this.blackListCheckEdit.CheckStateChanged += new System.EventHandler(this.blackListCheckEdit_CheckStateChanged);
      // 
      // datePerionPanel
      // 
      this.datePerionPanel.Controls.Add(this.countPeriodSpinEdit);
      this.datePerionPanel.Controls.Add(this.untilDateLabelControl);
      this.datePerionPanel.Controls.Add(this.dateRangeComboBoxEdit);
      this.datePerionPanel.Controls.Add(this.periodRadioGroup);
      this.datePerionPanel.Location = new System.Drawing.Point(3, 28);
      this.datePerionPanel.Name = "datePerionPanel";
      this.datePerionPanel.Size = new System.Drawing.Size(397, 64);
      this.datePerionPanel.TabIndex = 10;
      // 
      // countPeriodSpinEdit
      // 
      this.countPeriodSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.countPeriodSpinEdit.Location = new System.Drawing.Point(55, 36);
      this.countPeriodSpinEdit.Name = "countPeriodSpinEdit";
      this.countPeriodSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.countPeriodSpinEdit.Properties.IsFloatValue = false;
      this.countPeriodSpinEdit.Properties.Mask.EditMask = "N00";
      this.countPeriodSpinEdit.Properties.MaxLength = 3;
      this.countPeriodSpinEdit.Properties.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
      this.countPeriodSpinEdit.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.countPeriodSpinEdit.Size = new System.Drawing.Size(48, 20);
      this.countPeriodSpinEdit.TabIndex = 10;
      this.countPeriodSpinEdit.EditValueChanged += new System.EventHandler(this.countPeriodSpinEdit_EditValueChanging);
      // 
      // untilDateLabelControl
      // 
      this.untilDateLabelControl.Location = new System.Drawing.Point(183, 39);
      this.untilDateLabelControl.Name = "untilDateLabelControl";
      this.untilDateLabelControl.Size = new System.Drawing.Size(45, 13);
      this.untilDateLabelControl.TabIndex = 9;
      this.untilDateLabelControl.Text = "until date";
      // 
      // dateRangeComboBoxEdit
      // 
      this.dateRangeComboBoxEdit.EditValue = "days";
      this.dateRangeComboBoxEdit.Location = new System.Drawing.Point(109, 36);
      this.dateRangeComboBoxEdit.Name = "dateRangeComboBoxEdit";
      this.dateRangeComboBoxEdit.Properties.AutoComplete = false;
      this.dateRangeComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.dateRangeComboBoxEdit.Properties.Items.AddRange(new object[] {
            "minutes",
            "hours",
            "days"});
      this.dateRangeComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.dateRangeComboBoxEdit.Size = new System.Drawing.Size(68, 20);
      this.dateRangeComboBoxEdit.TabIndex = 8;
      this.dateRangeComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.dateRangeComboBoxEdit_SelectedIndexChanged);
      // 
      // periodRadioGroup
      // 
      this.periodRadioGroup.Location = new System.Drawing.Point(7, 3);
      this.periodRadioGroup.Name = "periodRadioGroup";
      this.periodRadioGroup.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.periodRadioGroup.Properties.Appearance.Options.UseBackColor = true;
      this.periodRadioGroup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.periodRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Permanently"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "For")});
      this.periodRadioGroup.Size = new System.Drawing.Size(101, 58);
      this.periodRadioGroup.TabIndex = 11;
      this.periodRadioGroup.SelectedIndexChanged += new System.EventHandler(this.periodRadioGroup_SelectedIndexChanged);
      // 
      // buttonsFlowLayoutPanel
      // 
      this.buttonsFlowLayoutPanel.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.buttonsFlowLayoutPanel.AutoSize = true;
      this.buttonsFlowLayoutPanel.Controls.Add(this.actionButton);
      this.buttonsFlowLayoutPanel.Controls.Add(this.cancelButton);
      this.buttonsFlowLayoutPanel.Location = new System.Drawing.Point(251, 650);
      this.buttonsFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
      this.buttonsFlowLayoutPanel.Name = "buttonsFlowLayoutPanel";
      this.buttonsFlowLayoutPanel.Size = new System.Drawing.Size(172, 29);
      this.buttonsFlowLayoutPanel.TabIndex = 1;
      this.buttonsFlowLayoutPanel.WrapContents = false;
      // 
      // actionButton
      // 
      this.actionButton.Location = new System.Drawing.Point(3, 3);
      this.actionButton.Name = "actionButton";
      this.actionButton.Size = new System.Drawing.Size(85, 23);
      this.actionButton.TabIndex = 0;
      this.actionButton.Text = "actionButton";
      this.actionButton.Click += new System.EventHandler(this.actionButton_Click);
      // 
      // cancelButton
      // 
      this.cancelButton.Location = new System.Drawing.Point(94, 3);
      this.cancelButton.Name = "cancelButton";
      this.cancelButton.Size = new System.Drawing.Size(75, 23);
      this.cancelButton.TabIndex = 1;
      this.cancelButton.Text = "Cancel";
      this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
      // 
      // tableLayoutPanel
      // 
      this.tableLayoutPanel.AutoSize = true;
      this.tableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.tableLayoutPanel.ColumnCount = 1;
      this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel.Controls.Add(this.actionsGroupControl, 0, 0);
      this.tableLayoutPanel.Controls.Add(this.buttonsFlowLayoutPanel, 0, 1);
      this.tableLayoutPanel.Location = new System.Drawing.Point(1, -1);
      this.tableLayoutPanel.Name = "tableLayoutPanel";
      this.tableLayoutPanel.Padding = new System.Windows.Forms.Padding(10);
      this.tableLayoutPanel.RowCount = 2;
      this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel.Size = new System.Drawing.Size(433, 689);
      this.tableLayoutPanel.TabIndex = 0;
      // 
      // timer
      // 
      this.timer.Interval = 1000;
      this.timer.Tick += new System.EventHandler(this.timer_Tick);
      // 
      // commentLabelControl
      // 
      this.commentLabelControl.Location = new System.Drawing.Point(3, 477);
      this.commentLabelControl.Name = "commentLabelControl";
      this.commentLabelControl.Size = new System.Drawing.Size(49, 13);
      this.commentLabelControl.TabIndex = 4;
      this.commentLabelControl.Text = "Comment:";
      // 
      // ChangePlayerStatusForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoSize = true;
      this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.ClientSize = new System.Drawing.Size(442, 612);
      this.Controls.Add(this.tableLayoutPanel);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.IconOptions.ShowIcon = false;
      this.MaximizeBox = false;
      this.Name = "ChangePlayerStatusForm";
      this.Text = "ChangePlayerStatusForm";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ChangePlayerStatusForm_FormClosing);
      this.Load += new System.EventHandler(this.ChangePlayerStatusForm_Load);
      ((System.ComponentModel.ISupportInitialize)(this.actionsGroupControl)).EndInit();
      this.actionsGroupControl.ResumeLayout(false);
      this.actionsGroupControl.PerformLayout();
      this.actionsTableLayoutPanel.ResumeLayout(false);
      this.actionsTableLayoutPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.commentMemoEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.blackListGridControl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.blackListGridView)).EndInit();
      this.referrerFlowLayoutPanel.ResumeLayout(false);
      this.referrerFlowLayoutPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.cancelRelationshipsCheckEdit.Properties)).EndInit();
      this.revenueAdjustmentFlowLayoutPanel.ResumeLayout(false);
      this.revenueAdjustmentFlowLayoutPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.revenueAdjustmentCheckEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.revenueAdjustmentTextEdit.Properties)).EndInit();
      this.referrerNotificationFlowLayoutPanel.ResumeLayout(false);
      this.referrerNotificationFlowLayoutPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.referrerNotificationCheckEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.referrerNotificationTemplateComboBoxEdit.Properties)).EndInit();
      this.checkBoxFlowLayoutPanel.ResumeLayout(false);
      this.checkBoxFlowLayoutPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.sendPlayerNotificationCheckEdit.Properties)).EndInit();
      this.cashoutsFlowLayoutPanel.ResumeLayout(false);
      this.cashoutsFlowLayoutPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.cancelActiveCashoutsCheckEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cashoutsPictureEdit.Properties)).EndInit();
      this.lockedBonusesFlowLayoutPanel.ResumeLayout(false);
      this.lockedBonusesFlowLayoutPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.cancelLockedBonusesCheckEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lockedBonusesPictureEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.blackListCheckEdit.Properties)).EndInit();
      this.datePerionPanel.ResumeLayout(false);
      this.datePerionPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.countPeriodSpinEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dateRangeComboBoxEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.periodRadioGroup.Properties)).EndInit();
      this.buttonsFlowLayoutPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).EndInit();
      this.tableLayoutPanel.ResumeLayout(false);
      this.tableLayoutPanel.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private DevExpress.XtraEditors.GroupControl actionsGroupControl;
    private DevExpress.XtraEditors.LabelControl additionalActionsLabelControl;
    private DevExpress.XtraEditors.CheckEdit sendPlayerNotificationCheckEdit;
    private DevExpress.XtraEditors.CheckEdit cancelActiveCashoutsCheckEdit;
    private DevExpress.XtraEditors.CheckEdit cancelLockedBonusesCheckEdit;
    private DevExpress.XtraEditors.CheckEdit blackListCheckEdit;
    private DevExpress.XtraGrid.GridControl blackListGridControl;
    private DevExpress.XtraGrid.Views.Grid.GridView blackListGridView;
    private DevExpress.XtraGrid.Columns.GridColumn typeGridColumn;
    private DevExpress.XtraGrid.Columns.GridColumn valueGridColumn;
    private DevExpress.XtraGrid.Columns.GridColumn groupGridColumn;
    private DevExpress.XtraEditors.LabelControl referredActionsLabelControl;
    private DevExpress.XtraEditors.CheckEdit cancelRelationshipsCheckEdit;
    private System.Windows.Forms.FlowLayoutPanel revenueAdjustmentFlowLayoutPanel;
    private DevExpress.XtraEditors.CheckEdit revenueAdjustmentCheckEdit;
    private DevExpress.XtraEditors.TextEdit revenueAdjustmentTextEdit;
    private DevExpress.XtraEditors.LabelControl revenueAdjustmentLabelControl;
    private System.Windows.Forms.FlowLayoutPanel referrerNotificationFlowLayoutPanel;
    private DevExpress.XtraEditors.CheckEdit referrerNotificationCheckEdit;
    private DevExpress.XtraEditors.ComboBoxEdit referrerNotificationTemplateComboBoxEdit;
    private DevExpress.XtraEditors.MemoEdit commentMemoEdit;
    private System.Windows.Forms.FlowLayoutPanel buttonsFlowLayoutPanel;
    private DevExpress.XtraEditors.SimpleButton actionButton;
    private DevExpress.XtraEditors.SimpleButton cancelButton;
    private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider;
    private System.Windows.Forms.TableLayoutPanel actionsTableLayoutPanel;
    private System.Windows.Forms.FlowLayoutPanel checkBoxFlowLayoutPanel;
    private System.Windows.Forms.FlowLayoutPanel referrerFlowLayoutPanel;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
    private System.Windows.Forms.FlowLayoutPanel cashoutsFlowLayoutPanel;
    private DevExpress.XtraEditors.PictureEdit cashoutsPictureEdit;
    private System.Windows.Forms.FlowLayoutPanel lockedBonusesFlowLayoutPanel;
    private DevExpress.XtraEditors.PictureEdit lockedBonusesPictureEdit;
    private DevExpress.XtraEditors.LabelControl playerLabelControl;
    private DevExpress.XtraEditors.LabelControl affiliateLabelControl;
    private System.Windows.Forms.Panel datePerionPanel;
    private DevExpress.XtraEditors.LabelControl untilDateLabelControl;
    private DevExpress.XtraEditors.ComboBoxEdit dateRangeComboBoxEdit;
    private DevExpress.XtraEditors.SpinEdit countPeriodSpinEdit;
    private DevExpress.XtraEditors.RadioGroup periodRadioGroup;
    private System.Windows.Forms.Timer timer;
    private DevExpress.XtraEditors.LabelControl commentLabelControl;
  }
}
