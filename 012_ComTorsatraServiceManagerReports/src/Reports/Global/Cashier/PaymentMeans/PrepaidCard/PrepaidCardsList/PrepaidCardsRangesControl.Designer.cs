namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList
{
    partial class PrepaidCardsRangesControl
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
            this.components = new System.ComponentModel.Container();
            this.fromRepositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.toRepositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.deleteRepositoryItemButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.checkRangeButton = new DevExpress.XtraEditors.SimpleButton();
            this.addRangeButton = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.fromGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.toGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.deleteGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cardsInfo = new DevExpress.XtraEditors.LabelControl();
            this.dxValidationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.fromRepositoryItemTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toRepositoryItemTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deleteRepositoryItemButtonEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // fromRepositoryItemTextEdit
            // 
            this.fromRepositoryItemTextEdit.AutoHeight = false;
            this.fromRepositoryItemTextEdit.Name = "fromRepositoryItemTextEdit";
            // 
            // toRepositoryItemTextEdit
            // 
            this.toRepositoryItemTextEdit.AutoHeight = false;
            this.toRepositoryItemTextEdit.Name = "toRepositoryItemTextEdit";
            // 
            // deleteRepositoryItemButtonEdit
            // 
            this.deleteRepositoryItemButtonEdit.AutoHeight = false;
            this.deleteRepositoryItemButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Right)});
            this.deleteRepositoryItemButtonEdit.Name = "deleteRepositoryItemButtonEdit";
            this.deleteRepositoryItemButtonEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.deleteRepositoryItemButtonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.deleteRepositoryItemButtonEdit_ButtonClick);
            // 
            // checkRangeButton
            // 
            this.checkRangeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.checkRangeButton.Location = new System.Drawing.Point(377, 160);
            this.checkRangeButton.Name = "checkRangeButton";
            this.checkRangeButton.Size = new System.Drawing.Size(83, 23);
            this.checkRangeButton.TabIndex = 2;
            this.checkRangeButton.Text = "Check range(s)";
            this.checkRangeButton.Click += new System.EventHandler(this.checkRangeButton_Click);
            // 
            // addRangeButton
            // 
            this.addRangeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.addRangeButton.Location = new System.Drawing.Point(288, 160);
            this.addRangeButton.Name = "addRangeButton";
            this.addRangeButton.Size = new System.Drawing.Size(83, 23);
            this.addRangeButton.TabIndex = 1;
            this.addRangeButton.Text = "Add range";
            this.addRangeButton.Click += new System.EventHandler(this.addRangeButton_Click);
            // 
            // gridControl
            // 
            this.gridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl.Location = new System.Drawing.Point(0, 3);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(472, 148);
            this.gridControl.TabIndex = 0;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.fromGridColumn,
            this.toGridColumn,
            this.deleteGridColumn});
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsMenu.EnableColumnMenu = false;
            this.gridView.OptionsView.ShowColumnHeaders = false;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.OptionsView.ShowIndicator = false;
            this.gridView.RowCountChanged += new System.EventHandler(this.gridView_RowCountChanged);
            // 
            // fromGridColumn
            // 
            this.fromGridColumn.Caption = "From";
            this.fromGridColumn.ColumnEdit = this.fromRepositoryItemTextEdit;
            this.fromGridColumn.Name = "fromGridColumn";
            this.fromGridColumn.Visible = true;
            this.fromGridColumn.VisibleIndex = 0;
            this.fromGridColumn.Width = 227;
            // 
            // toGridColumn
            // 
            this.toGridColumn.Caption = "To";
            this.toGridColumn.ColumnEdit = this.toRepositoryItemTextEdit;
            this.toGridColumn.Name = "toGridColumn";
            this.toGridColumn.Visible = true;
            this.toGridColumn.VisibleIndex = 1;
            this.toGridColumn.Width = 216;
            // 
            // deleteGridColumn
            // 
            this.deleteGridColumn.Caption = "Delete";
            this.deleteGridColumn.ColumnEdit = this.deleteRepositoryItemButtonEdit;
            this.deleteGridColumn.Name = "deleteGridColumn";
            this.deleteGridColumn.OptionsColumn.FixedWidth = true;
            this.deleteGridColumn.Visible = true;
            this.deleteGridColumn.VisibleIndex = 2;
            this.deleteGridColumn.Width = 25;
            // 
            // cardsInfo
            // 
            this.cardsInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cardsInfo.Location = new System.Drawing.Point(3, 188);
            this.cardsInfo.Name = "cardsInfo";
            this.cardsInfo.Size = new System.Drawing.Size(46, 13);
            this.cardsInfo.TabIndex = 3;
            this.cardsInfo.Text = "cardsInfo";
            // 
            // PrepaidCardsRangesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cardsInfo);
            this.Controls.Add(this.checkRangeButton);
            this.Controls.Add(this.addRangeButton);
            this.Controls.Add(this.gridControl);
            this.Name = "PrepaidCardsRangesControl";
            this.Size = new System.Drawing.Size(472, 207);
            ((System.ComponentModel.ISupportInitialize)(this.fromRepositoryItemTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toRepositoryItemTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deleteRepositoryItemButtonEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton checkRangeButton;
        private DevExpress.XtraEditors.SimpleButton addRangeButton;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraGrid.Columns.GridColumn fromGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn toGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn deleteGridColumn;
        private DevExpress.XtraEditors.LabelControl cardsInfo;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit fromRepositoryItemTextEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit toRepositoryItemTextEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit deleteRepositoryItemButtonEdit;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider;
    }
}
