using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton
{
    partial class NotificationHistoryForm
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
            this.repositoryItemPictureEdit = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.dateGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dateRepositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.filterGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.sendToGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pictureGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.messageGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.messageRepositoryItemMemoEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.linkToGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.viewsGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.clicksGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupControl = new DevExpress.XtraEditors.GroupControl();
            this.noHistoryLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.closeSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.helpHyperlinkLabelControl = new DevExpress.XtraEditors.HyperlinkLabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateRepositoryItemTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.messageRepositoryItemMemoEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).BeginInit();
            this.groupControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // repositoryItemPictureEdit
            // 
            this.repositoryItemPictureEdit.Name = "repositoryItemPictureEdit";
            // 
            // gridControl
            // 
            this.gridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl.Location = new System.Drawing.Point(5, 23);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.dateRepositoryItemTextEdit,
            this.messageRepositoryItemMemoEdit});
            this.gridControl.Size = new System.Drawing.Size(750, 480);
            this.gridControl.TabIndex = 0;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.dateGridColumn,
            this.filterGridColumn,
            this.sendToGridColumn,
            this.pictureGridColumn,
            this.messageGridColumn,
            this.linkToGridColumn,
            this.viewsGridColumn,
            this.clicksGridColumn});
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.OptionsView.AllowCellMerge = true;
            this.gridView.OptionsView.RowAutoHeight = true;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.OptionsView.ShowIndicator = false;
            // 
            // dateGridColumn
            // 
            this.dateGridColumn.Caption = "Date";
            this.dateGridColumn.ColumnEdit = this.dateRepositoryItemTextEdit;
            this.dateGridColumn.FieldName = "Date";
            this.dateGridColumn.Name = "dateGridColumn";
            this.dateGridColumn.Visible = true;
            this.dateGridColumn.VisibleIndex = 0;
            // 
            // dateRepositoryItemTextEdit
            // 
            this.dateRepositoryItemTextEdit.AutoHeight = false;
            this.dateRepositoryItemTextEdit.Name = "dateRepositoryItemTextEdit";
            // 
            // filterGridColumn
            // 
            this.filterGridColumn.Caption = "Filter";
            this.filterGridColumn.FieldName = "Filter";
            this.filterGridColumn.Name = "filterGridColumn";
            this.filterGridColumn.Visible = true;
            this.filterGridColumn.VisibleIndex = 1;
            // 
            // sendToGridColumn
            // 
            this.sendToGridColumn.Caption = "Message type";
            this.sendToGridColumn.FieldName = "SendTo";
            this.sendToGridColumn.Name = "sendToGridColumn";
            this.sendToGridColumn.Visible = true;
            this.sendToGridColumn.VisibleIndex = 2;
            // 
            // pictureGridColumn
            // 
            this.pictureGridColumn.Caption = "Picture";
            this.pictureGridColumn.ColumnEdit = this.repositoryItemPictureEdit;
            this.pictureGridColumn.FieldName = "Picture";
            this.pictureGridColumn.Name = "pictureGridColumn";
            this.pictureGridColumn.Visible = true;
            this.pictureGridColumn.VisibleIndex = 3;
            // 
            // messageGridColumn
            // 
            this.messageGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.messageGridColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.messageGridColumn.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.messageGridColumn.Caption = "Message";
            this.messageGridColumn.ColumnEdit = this.messageRepositoryItemMemoEdit;
            this.messageGridColumn.FieldName = "Message";
            this.messageGridColumn.Name = "messageGridColumn";
            this.messageGridColumn.Visible = true;
            this.messageGridColumn.VisibleIndex = 4;
            // 
            // messageRepositoryItemMemoEdit
            // 
            this.messageRepositoryItemMemoEdit.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this.messageRepositoryItemMemoEdit.Name = "messageRepositoryItemMemoEdit";
            // 
            // linkToGridColumn
            // 
            this.linkToGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.linkToGridColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.linkToGridColumn.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.linkToGridColumn.Caption = "Link to";
            this.linkToGridColumn.ColumnEdit = this.messageRepositoryItemMemoEdit;
            this.linkToGridColumn.FieldName = "LinkTo";
            this.linkToGridColumn.Name = "linkToGridColumn";
            this.linkToGridColumn.Visible = true;
            this.linkToGridColumn.VisibleIndex = 5;
            // 
            // viewsGridColumn
            // 
            this.viewsGridColumn.Caption = "Views";
            this.viewsGridColumn.FieldName = "Views";
            this.viewsGridColumn.Name = "viewsGridColumn";
            this.viewsGridColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.viewsGridColumn.Visible = true;
            this.viewsGridColumn.VisibleIndex = 6;
            // 
            // clicksGridColumn
            // 
            this.clicksGridColumn.Caption = "Clicks";
            this.clicksGridColumn.FieldName = "Clicks";
            this.clicksGridColumn.Name = "clicksGridColumn";
            this.clicksGridColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.clicksGridColumn.Visible = true;
            this.clicksGridColumn.VisibleIndex = 7;
            // 
            // groupControl
            // 
            this.groupControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl.Controls.Add(this.noHistoryLabelControl);
            this.groupControl.Controls.Add(this.gridControl);
            this.groupControl.Location = new System.Drawing.Point(12, 12);
            this.groupControl.Name = "groupControl";
            this.groupControl.Size = new System.Drawing.Size(760, 508);
            this.groupControl.TabIndex = 1;
            this.groupControl.Text = "Sending history";
            // 
            // noHistoryLabelControl
            // 
            this.noHistoryLabelControl.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.noHistoryLabelControl.Location = new System.Drawing.Point(346, 248);
            this.noHistoryLabelControl.Name = "noHistoryLabelControl";
            this.noHistoryLabelControl.Size = new System.Drawing.Size(68, 13);
            this.noHistoryLabelControl.TabIndex = 1;
            this.noHistoryLabelControl.Text = "No history yet";
            // 
            // closeSimpleButton
            // 
            this.closeSimpleButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.closeSimpleButton.Location = new System.Drawing.Point(697, 526);
            this.closeSimpleButton.Name = "closeSimpleButton";
            this.closeSimpleButton.Size = new System.Drawing.Size(75, 23);
            this.closeSimpleButton.TabIndex = 2;
            this.closeSimpleButton.Text = "Close";
            this.closeSimpleButton.Click += new System.EventHandler(this.closeSimpleButton_Click);
            // 
            // helpHyperlinkLabelControl
            // 
            this.helpHyperlinkLabelControl.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.helpHyperlinkLabelControl.Appearance.Image = global::Com.Torsatra.ServiceManager.Reports.Properties.Resources.knowledgebasearticle;
            this.helpHyperlinkLabelControl.Appearance.Options.UseImage = true;
            this.helpHyperlinkLabelControl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.helpHyperlinkLabelControl.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.helpHyperlinkLabelControl.Location = new System.Drawing.Point(12, 526);
            this.helpHyperlinkLabelControl.Name = "helpHyperlinkLabelControl";
            this.helpHyperlinkLabelControl.Size = new System.Drawing.Size(42, 20);
            this.helpHyperlinkLabelControl.TabIndex = 3;
            this.helpHyperlinkLabelControl.Text = "Help";
            this.helpHyperlinkLabelControl.Click += new System.EventHandler(this.helpHyperlinkLabelControl_Click);
            // 
            // NotificationHistoryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.helpHyperlinkLabelControl);
            this.Controls.Add(this.groupControl);
            this.Controls.Add(this.closeSimpleButton);
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.Name = "NotificationHistoryForm";
            this.Text = "View sending history";
            this.Load += new System.EventHandler(this.NotificationHistoryForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateRepositoryItemTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.messageRepositoryItemMemoEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).EndInit();
            this.groupControl.ResumeLayout(false);
            this.groupControl.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraEditors.GroupControl groupControl;
        private DevExpress.XtraGrid.Columns.GridColumn dateGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn filterGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn sendToGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn pictureGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn messageGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn linkToGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn viewsGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn clicksGridColumn;
        private SimpleButton closeSimpleButton;
        private HyperlinkLabelControl helpHyperlinkLabelControl;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit dateRepositoryItemTextEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit;
        private LabelControl noHistoryLabelControl;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit messageRepositoryItemMemoEdit;
    }
}
