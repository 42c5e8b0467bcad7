namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable.Windfall
{
    partial class WindfallPayoutTableControl
    {
        /// <summary> 
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.prizePoolGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.prizePoolRepositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.probabilityGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.probabilityRepositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.firstPlacePercentsGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.placePercentsRepositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.secondPlacePercentsGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.thirdPlacePercentsGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.sumOfPlacesPercentsGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.deleteGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.deleteRepositoryItemHyperLinkEdit = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.prizePoolTextEdit = new DevExpress.XtraEditors.SpinEdit();
            this.probabilityTextEdit = new DevExpress.XtraEditors.SpinEdit();
            this.firstPlacePercentsTextEdit = new DevExpress.XtraEditors.SpinEdit();
            this.secondPlacePercentsTextEdit = new DevExpress.XtraEditors.SpinEdit();
            this.thirdPlacePercentsTextEdit = new DevExpress.XtraEditors.SpinEdit();
            this.addSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.xBuyInlabelControl = new DevExpress.XtraEditors.LabelControl();
            this.probabilityLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.firstPlaceLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.secondPlaceLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.thirdPlaceLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.addPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.tooltipPictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.dxErrorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prizePoolRepositoryItemTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.probabilityRepositoryItemTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.placePercentsRepositoryItemTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deleteRepositoryItemHyperLinkEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prizePoolTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.probabilityTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.firstPlacePercentsTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.secondPlacePercentsTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thirdPlacePercentsTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addPanelControl)).BeginInit();
            this.addPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tooltipPictureEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl
            // 
            this.gridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridControl.Location = new System.Drawing.Point(0, 0);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.deleteRepositoryItemHyperLinkEdit,
            this.prizePoolRepositoryItemTextEdit,
            this.probabilityRepositoryItemTextEdit,
            this.placePercentsRepositoryItemTextEdit});
            this.gridControl.Size = new System.Drawing.Size(571, 216);
            this.gridControl.TabIndex = 0;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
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
            this.prizePoolGridColumn,
            this.probabilityGridColumn,
            this.firstPlacePercentsGridColumn,
            this.secondPlacePercentsGridColumn,
            this.thirdPlacePercentsGridColumn,
            this.sumOfPlacesPercentsGridColumn,
            this.deleteGridColumn});
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsCustomization.AllowColumnMoving = false;
            this.gridView.OptionsCustomization.AllowFilter = false;
            this.gridView.OptionsCustomization.AllowGroup = false;
            this.gridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView.OptionsCustomization.AllowSort = false;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.OptionsView.ShowFooter = true;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.OptionsView.ShowIndicator = false;
            this.gridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.prizePoolGridColumn, DevExpress.Data.ColumnSortOrder.Descending)});
            this.gridView.CustomDrawFooterCell += new DevExpress.XtraGrid.Views.Grid.FooterCellCustomDrawEventHandler(this.gridView_CustomDrawFooterCell);
            this.gridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridView_RowCellStyle);
            this.gridView.KeyDown += OnGridViewKeyDown;
            // 
            // prizePoolGridColumn
            // 
            this.prizePoolGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.prizePoolGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.prizePoolGridColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.prizePoolGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.prizePoolGridColumn.Caption = "Prize pool";
            this.prizePoolGridColumn.ColumnEdit = this.prizePoolRepositoryItemTextEdit;
            this.prizePoolGridColumn.Name = "prizePoolGridColumn";
            this.prizePoolGridColumn.Visible = true;
            this.prizePoolGridColumn.VisibleIndex = 0;
            this.prizePoolGridColumn.Width = 107;
            // 
            // prizePoolRepositoryItemTextEdit
            // 
            this.prizePoolRepositoryItemTextEdit.AutoHeight = false;
            this.prizePoolRepositoryItemTextEdit.Name = "prizePoolRepositoryItemTextEdit";
            // 
            // probabilityGridColumn
            // 
            this.probabilityGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.probabilityGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.probabilityGridColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.probabilityGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.probabilityGridColumn.Caption = "Probability";
            this.probabilityGridColumn.ColumnEdit = this.probabilityRepositoryItemTextEdit;
            this.probabilityGridColumn.Name = "probabilityGridColumn";
            this.probabilityGridColumn.Visible = true;
            this.probabilityGridColumn.VisibleIndex = 1;
            // 
            // probabilityRepositoryItemTextEdit
            // 
            this.probabilityRepositoryItemTextEdit.AutoHeight = false;
            this.probabilityRepositoryItemTextEdit.Name = "probabilityRepositoryItemTextEdit";
            // 
            // firstPlacePercentsGridColumn
            // 
            this.firstPlacePercentsGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.firstPlacePercentsGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.firstPlacePercentsGridColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.firstPlacePercentsGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.firstPlacePercentsGridColumn.Caption = "1st place";
            this.firstPlacePercentsGridColumn.ColumnEdit = this.placePercentsRepositoryItemTextEdit;
            this.firstPlacePercentsGridColumn.Name = "firstPlacePercentsGridColumn";
            this.firstPlacePercentsGridColumn.Visible = true;
            this.firstPlacePercentsGridColumn.VisibleIndex = 2;
            // 
            // placePercentsRepositoryItemTextEdit
            // 
            this.placePercentsRepositoryItemTextEdit.AutoHeight = false;
            this.placePercentsRepositoryItemTextEdit.Name = "placePercentsRepositoryItemTextEdit";
            // 
            // secondPlacePercentsGridColumn
            // 
            this.secondPlacePercentsGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.secondPlacePercentsGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.secondPlacePercentsGridColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.secondPlacePercentsGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.secondPlacePercentsGridColumn.Caption = "2nd place";
            this.secondPlacePercentsGridColumn.ColumnEdit = this.placePercentsRepositoryItemTextEdit;
            this.secondPlacePercentsGridColumn.Name = "secondPlacePercentsGridColumn";
            this.secondPlacePercentsGridColumn.Visible = true;
            this.secondPlacePercentsGridColumn.VisibleIndex = 3;
            // 
            // thirdPlacePercentsGridColumn
            // 
            this.thirdPlacePercentsGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.thirdPlacePercentsGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.thirdPlacePercentsGridColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.thirdPlacePercentsGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.thirdPlacePercentsGridColumn.Caption = "3rd place";
            this.thirdPlacePercentsGridColumn.ColumnEdit = this.placePercentsRepositoryItemTextEdit;
            this.thirdPlacePercentsGridColumn.Name = "thirdPlacePercentsGridColumn";
            this.thirdPlacePercentsGridColumn.Visible = true;
            this.thirdPlacePercentsGridColumn.VisibleIndex = 4;
            // 
            // sumOfPlacesPercentsGridColumn
            // 
            this.sumOfPlacesPercentsGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.sumOfPlacesPercentsGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.sumOfPlacesPercentsGridColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.sumOfPlacesPercentsGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sumOfPlacesPercentsGridColumn.Name = "sumOfPlacesPercentsGridColumn";
            this.sumOfPlacesPercentsGridColumn.OptionsColumn.AllowEdit = false;
            this.sumOfPlacesPercentsGridColumn.OptionsColumn.ReadOnly = true;
            this.sumOfPlacesPercentsGridColumn.OptionsColumn.ShowCaption = false;
            this.sumOfPlacesPercentsGridColumn.Visible = true;
            this.sumOfPlacesPercentsGridColumn.VisibleIndex = 5;
            // 
            // deleteGridColumn
            // 
            this.deleteGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.deleteGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.deleteGridColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.deleteGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.deleteGridColumn.ColumnEdit = this.deleteRepositoryItemHyperLinkEdit;
            this.deleteGridColumn.Name = "deleteGridColumn";
            this.deleteGridColumn.OptionsColumn.ShowCaption = false;
            this.deleteGridColumn.Visible = true;
            this.deleteGridColumn.VisibleIndex = 6;
            this.deleteGridColumn.Width = 82;
            // 
            // deleteRepositoryItemHyperLinkEdit
            // 
            this.deleteRepositoryItemHyperLinkEdit.AutoHeight = false;
            this.deleteRepositoryItemHyperLinkEdit.Name = "deleteRepositoryItemHyperLinkEdit";
            this.deleteRepositoryItemHyperLinkEdit.SingleClick = true;
            this.deleteRepositoryItemHyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.deleteRepositoryItemHyperLinkEdit_OpenLink);
            // 
            // prizePoolTextEdit
            // 
            this.prizePoolTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.prizePoolTextEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.prizePoolTextEdit.Location = new System.Drawing.Point(1, 2);
            this.prizePoolTextEdit.Name = "prizePoolTextEdit";
            this.prizePoolTextEdit.Properties.IsFloatValue = true;
            this.prizePoolTextEdit.Properties.Mask.EditMask = "N00";
            this.prizePoolTextEdit.Size = new System.Drawing.Size(89, 20);
            this.prizePoolTextEdit.TabIndex = 0;
            this.prizePoolTextEdit.Leave += new System.EventHandler(this.prizePoolTextEdit_Leave);
            // 
            // probabilityTextEdit
            // 
            this.probabilityTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.probabilityTextEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.probabilityTextEdit.Location = new System.Drawing.Point(162, 2);
            this.probabilityTextEdit.Name = "probabilityTextEdit";
            this.probabilityTextEdit.Size = new System.Drawing.Size(62, 20);
            this.probabilityTextEdit.TabIndex = 3;
            // 
            // firstPlacePercentsTextEdit
            // 
            this.firstPlacePercentsTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.firstPlacePercentsTextEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.firstPlacePercentsTextEdit.Location = new System.Drawing.Point(247, 2);
            this.firstPlacePercentsTextEdit.Name = "firstPlacePercentsTextEdit";
            this.firstPlacePercentsTextEdit.Size = new System.Drawing.Size(58, 20);
            this.firstPlacePercentsTextEdit.TabIndex = 5;
            // 
            // secondPlacePercentsTextEdit
            // 
            this.secondPlacePercentsTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.secondPlacePercentsTextEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.secondPlacePercentsTextEdit.Location = new System.Drawing.Point(323, 2);
            this.secondPlacePercentsTextEdit.Name = "secondPlacePercentsTextEdit";
            this.secondPlacePercentsTextEdit.Size = new System.Drawing.Size(58, 20);
            this.secondPlacePercentsTextEdit.TabIndex = 7;
            // 
            // thirdPlacePercentsTextEdit
            // 
            this.thirdPlacePercentsTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.thirdPlacePercentsTextEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.thirdPlacePercentsTextEdit.Location = new System.Drawing.Point(408, 2);
            this.thirdPlacePercentsTextEdit.Name = "thirdPlacePercentsTextEdit";
            this.thirdPlacePercentsTextEdit.Size = new System.Drawing.Size(58, 20);
            this.thirdPlacePercentsTextEdit.TabIndex = 9;
            // 
            // addSimpleButton
            // 
            this.addSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.addSimpleButton.Location = new System.Drawing.Point(495, 0);
            this.addSimpleButton.Name = "addSimpleButton";
            this.addSimpleButton.Size = new System.Drawing.Size(75, 23);
            this.addSimpleButton.TabIndex = 11;
            this.addSimpleButton.Text = "Add";
            this.addSimpleButton.Click += new System.EventHandler(this.addSimpleButton_Click);
            // 
            // xBuyInlabelControl
            // 
            this.xBuyInlabelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.xBuyInlabelControl.Location = new System.Drawing.Point(95, 5);
            this.xBuyInlabelControl.Name = "xBuyInlabelControl";
            this.xBuyInlabelControl.Size = new System.Drawing.Size(39, 13);
            this.xBuyInlabelControl.TabIndex = 1;
            this.xBuyInlabelControl.Text = "x buy-in";
            // 
            // probabilityLabelControl
            // 
            this.probabilityLabelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.probabilityLabelControl.Location = new System.Drawing.Point(227, 5);
            this.probabilityLabelControl.Name = "probabilityLabelControl";
            this.probabilityLabelControl.Size = new System.Drawing.Size(11, 13);
            this.probabilityLabelControl.TabIndex = 4;
            this.probabilityLabelControl.Text = "%";
            // 
            // firstPlaceLabelControl
            // 
            this.firstPlaceLabelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.firstPlaceLabelControl.Location = new System.Drawing.Point(306, 5);
            this.firstPlaceLabelControl.Name = "firstPlaceLabelControl";
            this.firstPlaceLabelControl.Size = new System.Drawing.Size(11, 13);
            this.firstPlaceLabelControl.TabIndex = 6;
            this.firstPlaceLabelControl.Text = "%";
            // 
            // secondPlaceLabelControl
            // 
            this.secondPlaceLabelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.secondPlaceLabelControl.Location = new System.Drawing.Point(384, 5);
            this.secondPlaceLabelControl.Name = "secondPlaceLabelControl";
            this.secondPlaceLabelControl.Size = new System.Drawing.Size(11, 13);
            this.secondPlaceLabelControl.TabIndex = 8;
            this.secondPlaceLabelControl.Text = "%";
            // 
            // thirdPlaceLabelControl
            // 
            this.thirdPlaceLabelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.thirdPlaceLabelControl.Location = new System.Drawing.Point(469, 5);
            this.thirdPlaceLabelControl.Name = "thirdPlaceLabelControl";
            this.thirdPlaceLabelControl.Size = new System.Drawing.Size(11, 13);
            this.thirdPlaceLabelControl.TabIndex = 10;
            this.thirdPlaceLabelControl.Text = "%";
            // 
            // addPanelControl
            // 
            this.addPanelControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.addPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.addPanelControl.Controls.Add(this.tooltipPictureEdit);
            this.addPanelControl.Controls.Add(this.addSimpleButton);
            this.addPanelControl.Controls.Add(this.thirdPlaceLabelControl);
            this.addPanelControl.Controls.Add(this.prizePoolTextEdit);
            this.addPanelControl.Controls.Add(this.secondPlaceLabelControl);
            this.addPanelControl.Controls.Add(this.probabilityTextEdit);
            this.addPanelControl.Controls.Add(this.firstPlaceLabelControl);
            this.addPanelControl.Controls.Add(this.firstPlacePercentsTextEdit);
            this.addPanelControl.Controls.Add(this.probabilityLabelControl);
            this.addPanelControl.Controls.Add(this.secondPlacePercentsTextEdit);
            this.addPanelControl.Controls.Add(this.xBuyInlabelControl);
            this.addPanelControl.Controls.Add(this.thirdPlacePercentsTextEdit);
            this.addPanelControl.Location = new System.Drawing.Point(0, 228);
            this.addPanelControl.Name = "addPanelControl";
            this.addPanelControl.Size = new System.Drawing.Size(571, 23);
            this.addPanelControl.TabIndex = 1;
            // 
            // tooltipPictureEdit
            // 
            this.tooltipPictureEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tooltipPictureEdit.Cursor = System.Windows.Forms.Cursors.Default;
            this.tooltipPictureEdit.EditValue = global::Com.Torsatra.ServiceManager.Reports.Properties.Resources.info;
            this.tooltipPictureEdit.Location = new System.Drawing.Point(134, 3);
            this.tooltipPictureEdit.Name = "tooltipPictureEdit";
            this.tooltipPictureEdit.Properties.AllowFocused = false;
            this.tooltipPictureEdit.Properties.ShowMenu = false;
            this.tooltipPictureEdit.Properties.ReadOnly = true;
            this.tooltipPictureEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tooltipPictureEdit.Properties.Appearance.Options.UseBackColor = true;
            this.tooltipPictureEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tooltipPictureEdit.Properties.ZoomAccelerationFactor = 1D;
            this.tooltipPictureEdit.Size = new System.Drawing.Size(24, 19);
            this.tooltipPictureEdit.TabIndex = 2;
            this.tooltipPictureEdit.ToolTip = "Buy-in + Fee + Jackpot fee";
            // 
            // dxErrorProvider
            // 
            this.dxErrorProvider.ContainerControl = this;
            // 
            // WindfallPayoutTableControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.addPanelControl);
            this.Controls.Add(this.gridControl);
            this.Name = "WindfallPayoutTableControl";
            this.Size = new System.Drawing.Size(571, 251);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prizePoolRepositoryItemTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.probabilityRepositoryItemTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.placePercentsRepositoryItemTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deleteRepositoryItemHyperLinkEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prizePoolTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.probabilityTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.firstPlacePercentsTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.secondPlacePercentsTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.thirdPlacePercentsTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addPanelControl)).EndInit();
            this.addPanelControl.ResumeLayout(false);
            this.addPanelControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tooltipPictureEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraEditors.SpinEdit prizePoolTextEdit;
        private DevExpress.XtraEditors.SpinEdit probabilityTextEdit;
        private DevExpress.XtraEditors.SpinEdit firstPlacePercentsTextEdit;
        private DevExpress.XtraEditors.SpinEdit secondPlacePercentsTextEdit;
        private DevExpress.XtraEditors.SpinEdit thirdPlacePercentsTextEdit;
        public DevExpress.XtraEditors.SimpleButton addSimpleButton;
        private DevExpress.XtraEditors.LabelControl xBuyInlabelControl;
        private DevExpress.XtraGrid.Columns.GridColumn prizePoolGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn probabilityGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn firstPlacePercentsGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn secondPlacePercentsGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn thirdPlacePercentsGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn sumOfPlacesPercentsGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn deleteGridColumn;
        private DevExpress.XtraEditors.LabelControl probabilityLabelControl;
        private DevExpress.XtraEditors.LabelControl firstPlaceLabelControl;
        private DevExpress.XtraEditors.LabelControl secondPlaceLabelControl;
        private DevExpress.XtraEditors.LabelControl thirdPlaceLabelControl;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit deleteRepositoryItemHyperLinkEdit;
        private DevExpress.XtraEditors.PanelControl addPanelControl;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit prizePoolRepositoryItemTextEdit;
        private DevExpress.XtraEditors.PictureEdit tooltipPictureEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit probabilityRepositoryItemTextEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit placePercentsRepositoryItemTextEdit;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider;
    }
}
