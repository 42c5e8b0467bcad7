namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.P2PTransfers.TransferLimits
{
    partial class TransferLimitsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.SimpleButton saveButton;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraEditors.CheckEdit applyToAllCheckEdit;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraGrid.Columns.GridColumn walletGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn maxSingleTransferLimiGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn transfersNumberLimitGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn transfersAmountGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn limitPeriodGridColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit moneyRepositoryItemTextEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit integerRepositoryItemTextEdit;
        private DevExpress.XtraGrid.Columns.GridColumn stateGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn walletLimitGridColumn;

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
        /// The InitializeComponent() method.
        /// </summary>
        private void InitializeComponent()
        {
            this.applyToAllCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.saveButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.walletGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.maxSingleTransferLimiGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.moneyRepositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.transfersNumberLimitGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.integerRepositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.transfersAmountGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.limitPeriodGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.stateGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.walletLimitGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.applyToAllCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.moneyRepositoryItemTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerRepositoryItemTextEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // applyToAllCheckEdit
            // 
            this.applyToAllCheckEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.applyToAllCheckEdit.Location = new System.Drawing.Point(10, 210);
            this.applyToAllCheckEdit.Name = "applyToAllCheckEdit";
            this.applyToAllCheckEdit.Properties.Caption = "Apply to all registred players";
            this.applyToAllCheckEdit.Size = new System.Drawing.Size(161, 19);
            this.applyToAllCheckEdit.TabIndex = 1;
            // 
            // saveButton
            // 
            this.saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.saveButton.Location = new System.Drawing.Point(602, 206);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 2;
            this.saveButton.Text = "Save";
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.Location = new System.Drawing.Point(683, 206);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // gridControl
            // 
            this.gridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl.Location = new System.Drawing.Point(12, 12);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.moneyRepositoryItemTextEdit,
            this.integerRepositoryItemTextEdit});
            this.gridControl.Size = new System.Drawing.Size(746, 186);
            this.gridControl.TabIndex = 0;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
            this.gridView.Appearance.FocusedCell.BackColor = System.Drawing.Color.White;
            this.gridView.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gridView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(220)))), ((int)(((byte)(227)))));
            this.gridView.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.gridView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridView.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(220)))), ((int)(((byte)(227)))));
            this.gridView.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.gridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.gridView.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.gridView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(220)))), ((int)(((byte)(227)))));
            this.gridView.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.gridView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridView.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.walletGridColumn,
            this.maxSingleTransferLimiGridColumn,
            this.transfersNumberLimitGridColumn,
            this.transfersAmountGridColumn,
            this.limitPeriodGridColumn,
            this.stateGridColumn,
            this.walletLimitGridColumn});
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsMenu.EnableColumnMenu = false;
            this.gridView.OptionsMenu.EnableFooterMenu = false;
            this.gridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView.OptionsView.ShowGroupPanel = false;
            // 
            // walletGridColumn
            // 
            this.walletGridColumn.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(238)))), ((int)(((byte)(241)))));
            this.walletGridColumn.AppearanceCell.Options.UseBackColor = true;
            this.walletGridColumn.Caption = "Currency";
            this.walletGridColumn.Name = "walletGridColumn";
            this.walletGridColumn.OptionsColumn.AllowEdit = false;
            this.walletGridColumn.OptionsColumn.AllowFocus = false;
            this.walletGridColumn.OptionsColumn.ReadOnly = true;
            this.walletGridColumn.Visible = true;
            this.walletGridColumn.VisibleIndex = 0;
            // 
            // maxSingleTransferLimiGridColumn
            // 
            this.maxSingleTransferLimiGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.maxSingleTransferLimiGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.maxSingleTransferLimiGridColumn.Caption = "Max single transfer limit";
            this.maxSingleTransferLimiGridColumn.ColumnEdit = this.moneyRepositoryItemTextEdit;
            this.maxSingleTransferLimiGridColumn.Name = "maxSingleTransferLimiGridColumn";
            this.maxSingleTransferLimiGridColumn.Visible = true;
            this.maxSingleTransferLimiGridColumn.VisibleIndex = 3;
            // 
            // moneyRepositoryItemTextEdit
            // 
            this.moneyRepositoryItemTextEdit.AutoHeight = false;
            this.moneyRepositoryItemTextEdit.Name = "moneyRepositoryItemTextEdit";
            this.moneyRepositoryItemTextEdit.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.moneyRepositoryItemTextEdit_ParseEditValue);
            // 
            // transfersNumberLimitGridColumn
            // 
            this.transfersNumberLimitGridColumn.Caption = "Transfers number limit";
            this.transfersNumberLimitGridColumn.ColumnEdit = this.integerRepositoryItemTextEdit;
            this.transfersNumberLimitGridColumn.Name = "transfersNumberLimitGridColumn";
            this.transfersNumberLimitGridColumn.Visible = true;
            this.transfersNumberLimitGridColumn.VisibleIndex = 4;
            // 
            // integerRepositoryItemTextEdit
            // 
            this.integerRepositoryItemTextEdit.AutoHeight = false;
            this.integerRepositoryItemTextEdit.Name = "integerRepositoryItemTextEdit";
            // 
            // transfersAmountGridColumn
            // 
            this.transfersAmountGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.transfersAmountGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.transfersAmountGridColumn.Caption = "Transfers amount limit";
            this.transfersAmountGridColumn.ColumnEdit = this.moneyRepositoryItemTextEdit;
            this.transfersAmountGridColumn.Name = "transfersAmountGridColumn";
            this.transfersAmountGridColumn.Visible = true;
            this.transfersAmountGridColumn.VisibleIndex = 5;
            // 
            // limitPeriodGridColumn
            // 
            this.limitPeriodGridColumn.Caption = "Limit period, days";
            this.limitPeriodGridColumn.ColumnEdit = this.integerRepositoryItemTextEdit;
            this.limitPeriodGridColumn.Name = "limitPeriodGridColumn";
            this.limitPeriodGridColumn.Visible = true;
            this.limitPeriodGridColumn.VisibleIndex = 6;
            // 
            // stateGridColumn
            // 
            this.stateGridColumn.Caption = "State";
            this.stateGridColumn.Name = "stateGridColumn";
            this.stateGridColumn.Visible = true;
            this.stateGridColumn.VisibleIndex = 1;
            // 
            // walletLimitGridColumn
            // 
            this.walletLimitGridColumn.Caption = "Wallet limit";
            this.walletLimitGridColumn.Name = "walletLimitGridColumn";
            this.walletLimitGridColumn.Visible = true;
            this.walletLimitGridColumn.VisibleIndex = 2;
            // 
            // TransferLimitsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(770, 241);
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.applyToAllCheckEdit);
            this.IconOptions.ShowIcon = false;
            this.Name = "TransferLimitsForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "TransferLimitsForm";
            this.Load += new System.EventHandler(this.TransferLimitsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.applyToAllCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.moneyRepositoryItemTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerRepositoryItemTextEdit)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
