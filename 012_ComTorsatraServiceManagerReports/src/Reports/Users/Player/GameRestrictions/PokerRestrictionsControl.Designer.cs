namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.GameRestrictions
{
    partial class PokerRestrictionsControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.vGridControl = new DevExpress.XtraVerticalGrid.VGridControl();
            this.moneyRepositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.timeRepositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.removeRepositoryItemHyperLinkEdit = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.periodEditorRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.currentLiimitEditorRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.remainingLimitEditorRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.pendingLimitEditorRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.setOnEditorRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.removeEditorRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.categoryRow = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.newLimitEditorRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.saveButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.vGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.moneyRepositoryItemTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeRepositoryItemTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.removeRepositoryItemHyperLinkEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // vGridControl
            // 
            this.vGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.vGridControl.Appearance.Category.BorderColor = System.Drawing.Color.FromArgb(232, 228, 216);
            this.vGridControl.Appearance.Category.Options.UseBorderColor = true;
            this.vGridControl.Appearance.DisabledRecordValue.BackColor = System.Drawing.Color.FromArgb(232, 238, 241);
            this.vGridControl.Appearance.DisabledRecordValue.ForeColor = System.Drawing.Color.Black;
            this.vGridControl.Appearance.DisabledRecordValue.Options.UseBackColor = true;
            this.vGridControl.Appearance.DisabledRecordValue.Options.UseForeColor = true;
            this.vGridControl.Appearance.DisabledRow.ForeColor = System.Drawing.Color.Black;
            this.vGridControl.Appearance.DisabledRow.Options.UseForeColor = true;
            this.vGridControl.Appearance.FocusedCell.BackColor = System.Drawing.Color.White;
            this.vGridControl.Appearance.FocusedCell.Options.UseBackColor = true;
            this.vGridControl.Appearance.FocusedRecord.BackColor = System.Drawing.Color.FromArgb(214, 220, 227);
            this.vGridControl.Appearance.FocusedRecord.ForeColor = System.Drawing.Color.Black;
            this.vGridControl.Appearance.FocusedRecord.Options.UseBackColor = true;
            this.vGridControl.Appearance.FocusedRecord.Options.UseForeColor = true;
            this.vGridControl.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(214, 220, 227);
            this.vGridControl.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.vGridControl.Appearance.FocusedRow.Options.UseBackColor = true;
            this.vGridControl.Appearance.FocusedRow.Options.UseForeColor = true;
            this.vGridControl.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(214, 220, 227);
            this.vGridControl.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.vGridControl.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.vGridControl.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.vGridControl.Appearance.ReadOnlyRecordValue.ForeColor = System.Drawing.Color.Black;
            this.vGridControl.Appearance.ReadOnlyRecordValue.Options.UseForeColor = true;
            this.vGridControl.Appearance.ReadOnlyRow.ForeColor = System.Drawing.Color.Black;
            this.vGridControl.Appearance.ReadOnlyRow.Options.UseForeColor = true;
            this.vGridControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.vGridControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.vGridControl.Location = new System.Drawing.Point(0, 0);
            this.vGridControl.Name = "vGridControl";
            this.vGridControl.OptionsBehavior.ResizeHeaderPanel = false;
            this.vGridControl.OptionsBehavior.ResizeRowHeaders = false;
            this.vGridControl.OptionsBehavior.ResizeRowValues = false;
            this.vGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.moneyRepositoryItemTextEdit,
            this.timeRepositoryItemTextEdit,
            this.removeRepositoryItemHyperLinkEdit});
            this.vGridControl.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.periodEditorRow,
            this.currentLiimitEditorRow,
            this.remainingLimitEditorRow,
            this.pendingLimitEditorRow,
            this.setOnEditorRow,
            this.removeEditorRow,
            this.categoryRow,
            this.newLimitEditorRow});
            this.vGridControl.Size = new System.Drawing.Size(247, 131);
            this.vGridControl.TabIndex = 0;
            this.vGridControl.CustomUnboundData += new DevExpress.XtraVerticalGrid.Events.CustomDataEventHandler(this.vGridControl_CustomUnboundData);
            this.vGridControl.CustomColumnDisplayText += new DevExpress.XtraVerticalGrid.Events.CustomRecordDisplayTextEventHandler(this.gridControl_CustomColumnDisplayText);
            // 
            // moneyRepositoryItemTextEdit
            // 
            this.moneyRepositoryItemTextEdit.Name = "moneyRepositoryItemTextEdit";
            this.moneyRepositoryItemTextEdit.EditValueChanged += new System.EventHandler(this.repositoryItemTextEdit_EditValueChanged);
            this.moneyRepositoryItemTextEdit.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.moneyRepositoryItemTextEdit_ParseEditValue);
            // 
            // timeRepositoryItemTextEdit
            // 
            this.timeRepositoryItemTextEdit.AutoHeight = false;
            this.timeRepositoryItemTextEdit.Name = "timeRepositoryItemTextEdit";
            this.timeRepositoryItemTextEdit.EditValueChanged += new System.EventHandler(this.repositoryItemTextEdit_EditValueChanged);
            // 
            // removeRepositoryItemHyperLinkEdit
            // 
            this.removeRepositoryItemHyperLinkEdit.AutoHeight = false;
            this.removeRepositoryItemHyperLinkEdit.Name = "removeRepositoryItemHyperLinkEdit";
            this.removeRepositoryItemHyperLinkEdit.SingleClick = true;
            this.removeRepositoryItemHyperLinkEdit.StartLinkOnClickingEmptySpace = false;
            this.removeRepositoryItemHyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.removeRepositoryItemHyperLinkEdit_OpenLink);
            // 
            // periodEditorRow
            // 
            this.periodEditorRow.AppearanceCell.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.periodEditorRow.AppearanceCell.Options.UseFont = true;
            this.periodEditorRow.AppearanceCell.Options.UseTextOptions = true;
            this.periodEditorRow.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.periodEditorRow.Enabled = false;
            this.periodEditorRow.Name = "periodEditorRow";
            this.periodEditorRow.OptionsRow.AllowFocus = false;
            this.periodEditorRow.Properties.ReadOnly = true;
            // 
            // currentLiimitEditorRow
            // 
            this.currentLiimitEditorRow.AppearanceCell.Options.UseTextOptions = true;
            this.currentLiimitEditorRow.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.currentLiimitEditorRow.Enabled = false;
            this.currentLiimitEditorRow.Name = "currentLiimitEditorRow";
            this.currentLiimitEditorRow.OptionsRow.AllowFocus = false;
            this.currentLiimitEditorRow.Properties.Caption = "Current limit";
            this.currentLiimitEditorRow.Properties.ReadOnly = true;
            // 
            // remainingLimitEditorRow
            // 
            this.remainingLimitEditorRow.AppearanceCell.Options.UseTextOptions = true;
            this.remainingLimitEditorRow.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.remainingLimitEditorRow.Enabled = false;
            this.remainingLimitEditorRow.Name = "remainingLimitEditorRow";
            this.remainingLimitEditorRow.OptionsRow.AllowFocus = false;
            this.remainingLimitEditorRow.Properties.Caption = "Remaining";
            this.remainingLimitEditorRow.Properties.ReadOnly = true;
            // 
            // pendingLimitEditorRow
            // 
            this.pendingLimitEditorRow.AppearanceCell.Options.UseTextOptions = true;
            this.pendingLimitEditorRow.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.pendingLimitEditorRow.Enabled = false;
            this.pendingLimitEditorRow.Name = "pendingLimitEditorRow";
            this.pendingLimitEditorRow.OptionsRow.AllowFocus = false;
            this.pendingLimitEditorRow.Properties.Caption = "Pending limit";
            this.pendingLimitEditorRow.Properties.ReadOnly = true;
            // 
            // setOnEditorRow
            // 
            this.setOnEditorRow.AppearanceCell.Options.UseTextOptions = true;
            this.setOnEditorRow.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.setOnEditorRow.Enabled = false;
            this.setOnEditorRow.Name = "setOnEditorRow";
            this.setOnEditorRow.OptionsRow.AllowFocus = false;
            this.setOnEditorRow.Properties.Caption = "Set on";
            this.setOnEditorRow.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.setOnEditorRow.Properties.ReadOnly = true;
            // 
            // removeEditorRow
            // 
            this.removeEditorRow.AppearanceCell.Options.UseTextOptions = true;
            this.removeEditorRow.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.removeEditorRow.Name = "removeEditorRow";
            this.removeEditorRow.Properties.ReadOnly = true;
            this.removeEditorRow.Properties.RowEdit = this.removeRepositoryItemHyperLinkEdit;
            this.removeEditorRow.Properties.UnboundType = DevExpress.Data.UnboundColumnType.String;
            // 
            // categoryRow
            // 
            this.categoryRow.Height = 10;
            this.categoryRow.Name = "categoryRow";
            this.categoryRow.OptionsRow.AllowFocus = false;
            // 
            // newLimitEditorRow
            // 
            this.newLimitEditorRow.AppearanceCell.Options.UseTextOptions = true;
            this.newLimitEditorRow.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.newLimitEditorRow.Name = "newLimitEditorRow";
            this.newLimitEditorRow.Properties.Caption = "Set new limit";
            this.newLimitEditorRow.Properties.RowEdit = this.moneyRepositoryItemTextEdit;
            // 
            // saveButton
            // 
            this.saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.saveButton.Location = new System.Drawing.Point(159, 137);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 1;
            this.saveButton.Text = "Set Limits";
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // PokerRestrictionsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.vGridControl);
            this.Name = "PokerRestrictionsControl";
            this.Size = new System.Drawing.Size(247, 165);
            this.Load += new System.EventHandler(this.PokerRestrictionsControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.vGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.moneyRepositoryItemTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeRepositoryItemTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.removeRepositoryItemHyperLinkEdit)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraVerticalGrid.VGridControl vGridControl;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow currentLiimitEditorRow;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow remainingLimitEditorRow;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow pendingLimitEditorRow;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow setOnEditorRow;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit moneyRepositoryItemTextEdit;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow periodEditorRow;
        private DevExpress.XtraEditors.SimpleButton saveButton;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow newLimitEditorRow;
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow categoryRow;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit timeRepositoryItemTextEdit;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow removeEditorRow;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit removeRepositoryItemHyperLinkEdit;
    }
}
