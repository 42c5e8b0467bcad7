namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.AccumulateLbpParameters
{
    using System.ComponentModel;
    using Base;
    using Properties;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;

    internal partial class CombinationsAndRewardsForm
    {
        private IContainer components;
        private GridControl gridControl;
        private GridView gridView;
        private GridColumn combinationGridColumn;
        private GridColumn pointsForWinGridColumn;
        private RepositoryItemTextEdit repositoryItemTextEdit;
        private GridColumn pointsForLossGridColumn;
        private SimpleButton cancelSimpleButton;
        private SimpleButton saveSimpleButton;
        private GridColumn pointsForFoldGridColumn;
        private LabelControl infoLabelControl;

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
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.combinationGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pointsForWinGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.pointsForLossGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pointsForFoldGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cancelSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.saveSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.infoLabelControl = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl
            // 
            this.gridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridControl.Location = new System.Drawing.Point(12, 12);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit});
            this.gridControl.Size = new System.Drawing.Size(427, 229);
            this.gridControl.TabIndex = 0;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.combinationGridColumn,
            this.pointsForWinGridColumn,
            this.pointsForLossGridColumn,
            this.pointsForFoldGridColumn});
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsCustomization.AllowColumnMoving = false;
            this.gridView.OptionsCustomization.AllowFilter = false;
            this.gridView.OptionsCustomization.AllowGroup = false;
            this.gridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView.OptionsCustomization.AllowSort = false;
            this.gridView.OptionsMenu.EnableColumnMenu = false;
            this.gridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.OptionsView.ShowIndicator = false;
            this.gridView.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridView_ShowingEditor);
            // 
            // combinationGridColumn
            // 
            this.combinationGridColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.combinationGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.combinationGridColumn.Caption = "Combination";
            this.combinationGridColumn.Name = "combinationGridColumn";
            this.combinationGridColumn.OptionsColumn.AllowEdit = false;
            this.combinationGridColumn.OptionsColumn.ReadOnly = true;
            this.combinationGridColumn.Visible = true;
            this.combinationGridColumn.VisibleIndex = 0;
            this.combinationGridColumn.Width = 119;
            // 
            // pointsForWinGridColumn
            // 
            this.pointsForWinGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.pointsForWinGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.pointsForWinGridColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.pointsForWinGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.pointsForWinGridColumn.Caption = "LBP for Win";
            this.pointsForWinGridColumn.ColumnEdit = this.repositoryItemTextEdit;
            this.pointsForWinGridColumn.Name = "pointsForWinGridColumn";
            this.pointsForWinGridColumn.OptionsColumn.FixedWidth = true;
            this.pointsForWinGridColumn.Visible = true;
            this.pointsForWinGridColumn.VisibleIndex = 1;
            this.pointsForWinGridColumn.Width = 98;
            // 
            // repositoryItemTextEdit
            // 
            this.repositoryItemTextEdit.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.repositoryItemTextEdit.AutoHeight = false;
            this.repositoryItemTextEdit.Name = "repositoryItemTextEdit";
            // 
            // pointsForLossGridColumn
            // 
            this.pointsForLossGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.pointsForLossGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.pointsForLossGridColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.pointsForLossGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.pointsForLossGridColumn.Caption = "LBP for Loss";
            this.pointsForLossGridColumn.ColumnEdit = this.repositoryItemTextEdit;
            this.pointsForLossGridColumn.Name = "pointsForLossGridColumn";
            this.pointsForLossGridColumn.OptionsColumn.FixedWidth = true;
            this.pointsForLossGridColumn.Visible = true;
            this.pointsForLossGridColumn.VisibleIndex = 2;
            this.pointsForLossGridColumn.Width = 98;
            // 
            // pointsForFoldGridColumn
            // 
            this.pointsForFoldGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.pointsForFoldGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.pointsForFoldGridColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.pointsForFoldGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.pointsForFoldGridColumn.Caption = "LBP for Fold";
            this.pointsForFoldGridColumn.ColumnEdit = this.repositoryItemTextEdit;
            this.pointsForFoldGridColumn.Name = "pointsForFoldGridColumn";
            this.pointsForFoldGridColumn.OptionsColumn.FixedWidth = true;
            this.pointsForFoldGridColumn.Visible = true;
            this.pointsForFoldGridColumn.VisibleIndex = 3;
            this.pointsForFoldGridColumn.Width = 98;
            // 
            // cancelSimpleButton
            // 
            this.cancelSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelSimpleButton.Location = new System.Drawing.Point(364, 257);
            this.cancelSimpleButton.Name = "cancelSimpleButton";
            this.cancelSimpleButton.Size = new System.Drawing.Size(75, 23);
            this.cancelSimpleButton.TabIndex = 2;
            this.cancelSimpleButton.Text = "Cancel";
            this.cancelSimpleButton.Click += new System.EventHandler(this.cancelSimpleButton_Click);
            // 
            // saveSimpleButton
            // 
            this.saveSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.saveSimpleButton.Location = new System.Drawing.Point(283, 257);
            this.saveSimpleButton.Name = "saveSimpleButton";
            this.saveSimpleButton.Size = new System.Drawing.Size(75, 23);
            this.saveSimpleButton.TabIndex = 1;
            this.saveSimpleButton.Text = "Save";
            this.saveSimpleButton.Click += new System.EventHandler(this.saveSimpleButton_Click);
            // 
            // infoLabelControl
            // 
            this.infoLabelControl.Appearance.Image = global::Com.Torsatra.ServiceManager.Reports.Properties.Resources.info;
            this.infoLabelControl.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.infoLabelControl.Location = new System.Drawing.Point(12, 259);
            this.infoLabelControl.Name = "infoLabelControl";
            this.infoLabelControl.Size = new System.Drawing.Size(193, 20);
            this.infoLabelControl.TabIndex = 3;
            this.infoLabelControl.Text = "Combination must consist of 5 cards";
            // 
            // CombinationsAndRewardsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(451, 290);
            this.Controls.Add(this.infoLabelControl);
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.cancelSimpleButton);
            this.Controls.Add(this.saveSimpleButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "CombinationsAndRewardsForm";
            this.ShowIcon = false;
            this.Text = "Change combinations and rewards";
            this.Load += new System.EventHandler(this.CombinationsAndRewardsTableRowsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
