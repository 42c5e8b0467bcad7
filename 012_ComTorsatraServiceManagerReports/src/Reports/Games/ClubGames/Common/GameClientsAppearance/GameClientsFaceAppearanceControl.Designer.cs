namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance
{
    partial class GameClientsFaceAppearanceControl
    {
        private System.ComponentModel.IContainer components;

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
            this.appearancePanelControl = new DevExpress.XtraEditors.PanelControl();
            this.appearanceTreeList = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.appearancePanelControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.appearanceTreeList)).BeginInit();
            this.SuspendLayout();
            // 
            // appearancePanelControl
            // 
            this.appearancePanelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.appearancePanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.appearancePanelControl.Location = new System.Drawing.Point(183, 3);
            this.appearancePanelControl.Name = "appearancePanelControl";
            this.appearancePanelControl.Size = new System.Drawing.Size(265, 296);
            this.appearancePanelControl.TabIndex = 1;
            // 
            // appearanceTreeList
            // 
            this.appearanceTreeList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.appearanceTreeList.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(209, 244, 194);
            this.appearanceTreeList.Appearance.FocusedCell.BackColor2 = System.Drawing.Color.FromArgb(167, 235, 137);
            this.appearanceTreeList.Appearance.FocusedCell.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.appearanceTreeList.Appearance.FocusedCell.Options.UseBackColor = true;
            this.appearanceTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn});
            this.appearanceTreeList.Location = new System.Drawing.Point(4, 3);
            this.appearanceTreeList.Name = "appearanceTreeList";
            this.appearanceTreeList.OptionsBehavior.Editable = false;
            this.appearanceTreeList.OptionsView.ShowColumns = false;
            this.appearanceTreeList.OptionsView.ShowHorzLines = false;
            this.appearanceTreeList.OptionsView.ShowIndicator = false;
            this.appearanceTreeList.OptionsView.ShowRoot = false;
            this.appearanceTreeList.OptionsView.ShowVertLines = false;
            this.appearanceTreeList.RowHeight = 30;
            this.appearanceTreeList.Size = new System.Drawing.Size(173, 296);
            this.appearanceTreeList.TabIndex = 2;
            this.appearanceTreeList.ToolTipController = this.toolTipController;
            this.appearanceTreeList.BeforeFocusNode += new DevExpress.XtraTreeList.BeforeFocusNodeEventHandler(this.appearanceTreeList_BeforeFocusNode);
            this.appearanceTreeList.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.appearanceTreeList_FocusedNodeChanged);
            // 
            // treeListColumn
            // 
            this.treeListColumn.Caption = "treeListColumn1";
            this.treeListColumn.FieldName = "treeListColumn1";
            this.treeListColumn.MinWidth = 34;
            this.treeListColumn.Name = "treeListColumn";
            this.treeListColumn.Visible = true;
            this.treeListColumn.VisibleIndex = 0;
            // 
            // toolTipController
            // 
            this.toolTipController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController_GetActiveObjectInfo);
            // 
            // GameClientsFaceAppearanceControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.appearanceTreeList);
            this.Controls.Add(this.appearancePanelControl);
            this.Name = "GameClientsFaceAppearanceControl";
            this.Size = new System.Drawing.Size(451, 302);
            ((System.ComponentModel.ISupportInitialize)(this.appearancePanelControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.appearanceTreeList)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl appearancePanelControl;
        private DevExpress.XtraTreeList.TreeList appearanceTreeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn;
        private DevExpress.Utils.ToolTipController toolTipController;
    }
}
