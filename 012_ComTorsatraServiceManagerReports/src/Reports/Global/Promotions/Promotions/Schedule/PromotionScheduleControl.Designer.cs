namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions.Schedule
{
    partial class PromotionScheduleControl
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
            this.startDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.endDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.startTimeEdit = new DevExpress.XtraEditors.TimeEdit();
            this.endTimeEdit = new DevExpress.XtraEditors.TimeEdit();
            this.startDateGmtLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.endDateLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.endDateCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.endDatePanelControl = new DevExpress.XtraEditors.PanelControl();
            this.activityPeriodLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.treeList = new DevExpress.XtraTreeList.TreeList();
            this.descriptionTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemMemoEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.editTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.editRepositoryItemHyperLinkEdit = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.deleteTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.deleteRepositoryItemHyperLinkEdit = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.addActivityPeriodHyperLinkEdit = new DevExpress.XtraEditors.HyperLinkEdit();
            this.startDateLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.promotionTypePictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.scheduleLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.promotionActivityPanelControl = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.startDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startTimeEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endTimeEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endDateCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endDatePanelControl)).BeginInit();
            this.endDatePanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editRepositoryItemHyperLinkEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deleteRepositoryItemHyperLinkEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addActivityPeriodHyperLinkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.promotionTypePictureEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.promotionActivityPanelControl)).BeginInit();
            this.promotionActivityPanelControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // startDateEdit
            // 
            this.startDateEdit.EditValue = null;
            this.startDateEdit.Location = new System.Drawing.Point(90, 23);
            this.startDateEdit.Name = "startDateEdit";
            this.startDateEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.startDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.startDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.startDateEdit.Size = new System.Drawing.Size(100, 20);
            this.startDateEdit.TabIndex = 2;
            // 
            // endDateEdit
            // 
            this.endDateEdit.EditValue = null;
            this.endDateEdit.Location = new System.Drawing.Point(1, 1);
            this.endDateEdit.Name = "endDateEdit";
            this.endDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.endDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.endDateEdit.Size = new System.Drawing.Size(100, 20);
            this.endDateEdit.TabIndex = 0;
            this.endDateEdit.Validated += new System.EventHandler(this.edit_Validated);
            // 
            // startTimeEdit
            // 
            this.startTimeEdit.EditValue = new System.DateTime(2013, 8, 19, 0, 0, 0, 0);
            this.startTimeEdit.Location = new System.Drawing.Point(196, 23);
            this.startTimeEdit.Name = "startTimeEdit";
            this.startTimeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.startTimeEdit.Properties.Mask.EditMask = "HH:mm";
            this.startTimeEdit.Size = new System.Drawing.Size(71, 20);
            this.startTimeEdit.TabIndex = 3;
            // 
            // endTimeEdit
            // 
            this.endTimeEdit.EditValue = new System.DateTime(2013, 8, 19, 0, 0, 0, 0);
            this.endTimeEdit.Location = new System.Drawing.Point(107, 1);
            this.endTimeEdit.Name = "endTimeEdit";
            this.endTimeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.endTimeEdit.Properties.Mask.EditMask = "HH:mm";
            this.endTimeEdit.Size = new System.Drawing.Size(71, 20);
            this.endTimeEdit.TabIndex = 1;
            this.endTimeEdit.Validated += new System.EventHandler(this.edit_Validated);
            // 
            // startDateGmtLabelControl
            // 
            this.startDateGmtLabelControl.Location = new System.Drawing.Point(272, 26);
            this.startDateGmtLabelControl.Name = "startDateGmtLabelControl";
            this.startDateGmtLabelControl.Size = new System.Drawing.Size(20, 13);
            this.startDateGmtLabelControl.TabIndex = 4;
            this.startDateGmtLabelControl.Text = "UTC";
            // 
            // endDateLabelControl
            // 
            this.endDateLabelControl.Location = new System.Drawing.Point(183, 4);
            this.endDateLabelControl.Name = "endDateLabelControl";
            this.endDateLabelControl.Size = new System.Drawing.Size(20, 13);
            this.endDateLabelControl.TabIndex = 2;
            this.endDateLabelControl.Text = "UTC";
            // 
            // endDateCheckEdit
            // 
            this.endDateCheckEdit.EditValue = true;
            this.endDateCheckEdit.Location = new System.Drawing.Point(17, 50);
            this.endDateCheckEdit.Name = "endDateCheckEdit";
            this.endDateCheckEdit.Properties.Caption = "End date:";
            this.endDateCheckEdit.Size = new System.Drawing.Size(67, 19);
            this.endDateCheckEdit.TabIndex = 5;
            this.endDateCheckEdit.CheckedChanged += new System.EventHandler(this.endDateCheckEdit_CheckedChanged);
            // 
            // endDatePanelControl
            // 
            this.endDatePanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.endDatePanelControl.Controls.Add(this.endDateLabelControl);
            this.endDatePanelControl.Controls.Add(this.endDateEdit);
            this.endDatePanelControl.Controls.Add(this.endTimeEdit);
            this.endDatePanelControl.Location = new System.Drawing.Point(89, 48);
            this.endDatePanelControl.Name = "endDatePanelControl";
            this.endDatePanelControl.Size = new System.Drawing.Size(224, 21);
            this.endDatePanelControl.TabIndex = 5;
            this.endDatePanelControl.UseDisabledStatePainter = false;
            // 
            // activityPeriodLabelControl
            // 
            this.activityPeriodLabelControl.Location = new System.Drawing.Point(7, 3);
            this.activityPeriodLabelControl.Name = "activityPeriodLabelControl";
            this.activityPeriodLabelControl.Size = new System.Drawing.Size(86, 13);
            this.activityPeriodLabelControl.TabIndex = 6;
            this.activityPeriodLabelControl.Text = "Promotion activity";
            // 
            // treeList
            // 
            this.treeList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeList.Appearance.Empty.BackColor = System.Drawing.Color.Transparent;
            this.treeList.Appearance.Empty.Options.UseBackColor = true;
            this.treeList.Appearance.FocusedCell.BackColor = System.Drawing.Color.Transparent;
            this.treeList.Appearance.FocusedCell.Options.UseBackColor = true;
            this.treeList.Appearance.FocusedRow.BackColor = System.Drawing.Color.Transparent;
            this.treeList.Appearance.FocusedRow.Options.UseBackColor = true;
            this.treeList.Appearance.Row.BackColor = System.Drawing.Color.Transparent;
            this.treeList.Appearance.Row.Options.UseBackColor = true;
            this.treeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.treeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.descriptionTreeListColumn,
            this.editTreeListColumn,
            this.deleteTreeListColumn});
            this.treeList.Cursor = System.Windows.Forms.Cursors.Default;
            this.treeList.Location = new System.Drawing.Point(19, 23);
            this.treeList.Name = "treeList";
            this.treeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeList.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.treeList.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.treeList.OptionsView.ShowButtons = false;
            this.treeList.OptionsView.ShowColumns = false;
            this.treeList.OptionsView.ShowHorzLines = false;
            this.treeList.OptionsView.ShowIndicator = false;
            this.treeList.OptionsView.ShowRoot = false;
            this.treeList.OptionsView.ShowVertLines = false;
            this.treeList.OptionsView.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Solid;
            this.treeList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.editRepositoryItemHyperLinkEdit,
            this.deleteRepositoryItemHyperLinkEdit,
            this.repositoryItemMemoEdit});
            this.treeList.Size = new System.Drawing.Size(322, 75);
            this.treeList.TabIndex = 8;
            this.treeList.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.treeList_CustomNodeCellEdit);
            // 
            // descriptionTreeListColumn
            // 
            this.descriptionTreeListColumn.Caption = "description";
            this.descriptionTreeListColumn.ColumnEdit = this.repositoryItemMemoEdit;
            this.descriptionTreeListColumn.FieldName = "description";
            this.descriptionTreeListColumn.Name = "descriptionTreeListColumn";
            this.descriptionTreeListColumn.OptionsColumn.AllowEdit = false;
            this.descriptionTreeListColumn.Visible = true;
            this.descriptionTreeListColumn.VisibleIndex = 0;
            this.descriptionTreeListColumn.Width = 243;
            // 
            // repositoryItemMemoEdit
            // 
            this.repositoryItemMemoEdit.Name = "repositoryItemMemoEdit";
            this.repositoryItemMemoEdit.ReadOnly = true;
            // 
            // editTreeListColumn
            // 
            this.editTreeListColumn.AppearanceCell.Options.UseTextOptions = true;
            this.editTreeListColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.editTreeListColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.editTreeListColumn.Caption = "edit";
            this.editTreeListColumn.ColumnEdit = this.editRepositoryItemHyperLinkEdit;
            this.editTreeListColumn.FieldName = "edit";
            this.editTreeListColumn.Name = "editTreeListColumn";
            this.editTreeListColumn.OptionsColumn.FixedWidth = true;
            this.editTreeListColumn.Visible = true;
            this.editTreeListColumn.VisibleIndex = 1;
            this.editTreeListColumn.Width = 34;
            // 
            // editRepositoryItemHyperLinkEdit
            // 
            this.editRepositoryItemHyperLinkEdit.AutoHeight = false;
            this.editRepositoryItemHyperLinkEdit.Name = "editRepositoryItemHyperLinkEdit";
            this.editRepositoryItemHyperLinkEdit.SingleClick = true;
            this.editRepositoryItemHyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.editRepositoryItemHyperLinkEdit_OpenLink);
            // 
            // deleteTreeListColumn
            // 
            this.deleteTreeListColumn.AppearanceCell.Options.UseTextOptions = true;
            this.deleteTreeListColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.deleteTreeListColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.deleteTreeListColumn.Caption = "delete";
            this.deleteTreeListColumn.ColumnEdit = this.deleteRepositoryItemHyperLinkEdit;
            this.deleteTreeListColumn.FieldName = "delete";
            this.deleteTreeListColumn.Name = "deleteTreeListColumn";
            this.deleteTreeListColumn.OptionsColumn.FixedWidth = true;
            this.deleteTreeListColumn.Visible = true;
            this.deleteTreeListColumn.VisibleIndex = 2;
            this.deleteTreeListColumn.Width = 45;
            // 
            // deleteRepositoryItemHyperLinkEdit
            // 
            this.deleteRepositoryItemHyperLinkEdit.AutoHeight = false;
            this.deleteRepositoryItemHyperLinkEdit.Name = "deleteRepositoryItemHyperLinkEdit";
            this.deleteRepositoryItemHyperLinkEdit.SingleClick = true;
            this.deleteRepositoryItemHyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.deleteRepositoryItemHyperLinkEdit_OpenLink);
            // 
            // addActivityPeriodHyperLinkEdit
            // 
            this.addActivityPeriodHyperLinkEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.addActivityPeriodHyperLinkEdit.EditValue = "Add activity period";
            this.addActivityPeriodHyperLinkEdit.Location = new System.Drawing.Point(19, 98);
            this.addActivityPeriodHyperLinkEdit.Name = "addActivityPeriodHyperLinkEdit";
            this.addActivityPeriodHyperLinkEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.addActivityPeriodHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            this.addActivityPeriodHyperLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.addActivityPeriodHyperLinkEdit.Size = new System.Drawing.Size(97, 18);
            this.addActivityPeriodHyperLinkEdit.TabIndex = 9;
            this.addActivityPeriodHyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.addActivityPeriodHyperLinkEdit_OpenLink);
            // 
            // startDateLabelControl
            // 
            this.startDateLabelControl.Location = new System.Drawing.Point(31, 26);
            this.startDateLabelControl.Name = "startDateLabelControl";
            this.startDateLabelControl.Size = new System.Drawing.Size(53, 13);
            this.startDateLabelControl.TabIndex = 1;
            this.startDateLabelControl.Text = "Start date:";
            // 
            // promotionTypePictureEdit
            // 
            this.promotionTypePictureEdit.EditValue = global::Com.Torsatra.ServiceManager.Reports.Properties.Resources.info;
            this.promotionTypePictureEdit.Location = new System.Drawing.Point(115, 0);
            this.promotionTypePictureEdit.Name = "promotionTypePictureEdit";
            this.promotionTypePictureEdit.Properties.AllowFocused = false;
            this.promotionTypePictureEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.promotionTypePictureEdit.Properties.Appearance.Options.UseBackColor = true;
            this.promotionTypePictureEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.promotionTypePictureEdit.Properties.ReadOnly = true;
            this.promotionTypePictureEdit.Properties.ShowMenu = false;
            this.promotionTypePictureEdit.Size = new System.Drawing.Size(24, 19);
            this.promotionTypePictureEdit.TabIndex = 7;
            this.promotionTypePictureEdit.ToolTip = "Only player actions which fall into activity period will be involved in promotion" +
    ".\nYou can setup one or more activity periods.";
            // 
            // scheduleLabelControl
            // 
            this.scheduleLabelControl.Location = new System.Drawing.Point(7, 4);
            this.scheduleLabelControl.Name = "scheduleLabelControl";
            this.scheduleLabelControl.Size = new System.Drawing.Size(43, 13);
            this.scheduleLabelControl.TabIndex = 0;
            this.scheduleLabelControl.Text = "Schedule";
            // 
            // promotionActivityPanelControl
            // 
            this.promotionActivityPanelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.promotionActivityPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.promotionActivityPanelControl.Controls.Add(this.treeList);
            this.promotionActivityPanelControl.Controls.Add(this.activityPeriodLabelControl);
            this.promotionActivityPanelControl.Controls.Add(this.promotionTypePictureEdit);
            this.promotionActivityPanelControl.Controls.Add(this.addActivityPeriodHyperLinkEdit);
            this.promotionActivityPanelControl.Location = new System.Drawing.Point(0, 75);
            this.promotionActivityPanelControl.Name = "promotionActivityPanelControl";
            this.promotionActivityPanelControl.Size = new System.Drawing.Size(344, 117);
            this.promotionActivityPanelControl.TabIndex = 10;
            // 
            // PromotionScheduleControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.promotionActivityPanelControl);
            this.Controls.Add(this.scheduleLabelControl);
            this.Controls.Add(this.startDateGmtLabelControl);
            this.Controls.Add(this.startDateLabelControl);
            this.Controls.Add(this.startDateEdit);
            this.Controls.Add(this.startTimeEdit);
            this.Controls.Add(this.endDatePanelControl);
            this.Controls.Add(this.endDateCheckEdit);
            this.Name = "PromotionScheduleControl";
            this.Size = new System.Drawing.Size(344, 192);
            ((System.ComponentModel.ISupportInitialize)(this.startDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startTimeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endTimeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endDateCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endDatePanelControl)).EndInit();
            this.endDatePanelControl.ResumeLayout(false);
            this.endDatePanelControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editRepositoryItemHyperLinkEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deleteRepositoryItemHyperLinkEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addActivityPeriodHyperLinkEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.promotionTypePictureEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.promotionActivityPanelControl)).EndInit();
            this.promotionActivityPanelControl.ResumeLayout(false);
            this.promotionActivityPanelControl.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.DateEdit startDateEdit;
        private DevExpress.XtraEditors.DateEdit endDateEdit;
        private DevExpress.XtraEditors.TimeEdit startTimeEdit;
        private DevExpress.XtraEditors.TimeEdit endTimeEdit;
        private DevExpress.XtraEditors.LabelControl startDateGmtLabelControl;
        private DevExpress.XtraEditors.LabelControl endDateLabelControl;
        private DevExpress.XtraEditors.CheckEdit endDateCheckEdit;
        private DevExpress.XtraEditors.PanelControl endDatePanelControl;
        private DevExpress.XtraEditors.LabelControl activityPeriodLabelControl;
        private DevExpress.XtraTreeList.TreeList treeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn descriptionTreeListColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn editTreeListColumn;
        private DevExpress.XtraEditors.HyperLinkEdit addActivityPeriodHyperLinkEdit;
        private DevExpress.XtraTreeList.Columns.TreeListColumn deleteTreeListColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit editRepositoryItemHyperLinkEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit deleteRepositoryItemHyperLinkEdit;
        private DevExpress.XtraEditors.LabelControl startDateLabelControl;
        private DevExpress.XtraEditors.PictureEdit promotionTypePictureEdit;
        private DevExpress.XtraEditors.LabelControl scheduleLabelControl;
        private DevExpress.XtraEditors.PanelControl promotionActivityPanelControl;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit;
    }
}
