namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament
{
    internal partial class PayoutTableViewControl
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private DevExpress.XtraEditors.SimpleButton addSimpleButton;
        private DevExpress.XtraEditors.SimpleButton viewSimpleButton;
        private DevExpress.XtraEditors.SimpleButton editSimpleButton;
        private DevExpress.Utils.MVVM.MVVMContext mvvmContext;
        private DevExpress.XtraEditors.GridLookUpEdit lookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEditView;
        private DevExpress.XtraGrid.Columns.GridColumn valueGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn structureTypeNameGridColumn;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.addSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.viewSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.editSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.lookUpEdit = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEditView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.valueGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.structureTypeNameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mvvmContext = new DevExpress.Utils.MVVM.MVVMContext(this.components);
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEditView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mvvmContext)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 4;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.Controls.Add(this.addSimpleButton, 3, 0);
            this.tableLayoutPanel.Controls.Add(this.viewSimpleButton, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.editSimpleButton, 2, 0);
            this.tableLayoutPanel.Controls.Add(this.lookUpEdit, 0, 0);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(287, 20);
            this.tableLayoutPanel.TabIndex = 5;
            // 
            // addSimpleButton
            // 
            this.addSimpleButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.addSimpleButton.Location = new System.Drawing.Point(255, 0);
            this.addSimpleButton.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.addSimpleButton.Name = "addSimpleButton";
            this.addSimpleButton.Size = new System.Drawing.Size(32, 20);
            this.addSimpleButton.TabIndex = 3;
            this.addSimpleButton.Text = "Add";
            // 
            // viewSimpleButton
            // 
            this.viewSimpleButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.viewSimpleButton.Location = new System.Drawing.Point(175, 0);
            this.viewSimpleButton.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.viewSimpleButton.Name = "viewSimpleButton";
            this.viewSimpleButton.Size = new System.Drawing.Size(36, 20);
            this.viewSimpleButton.TabIndex = 0;
            this.viewSimpleButton.Text = "View";
            // 
            // editSimpleButton
            // 
            this.editSimpleButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editSimpleButton.Location = new System.Drawing.Point(215, 0);
            this.editSimpleButton.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.editSimpleButton.Name = "editSimpleButton";
            this.editSimpleButton.Size = new System.Drawing.Size(36, 20);
            this.editSimpleButton.TabIndex = 2;
            this.editSimpleButton.Text = "Edit";
            // 
            // lookUpEdit
            // 
            this.lookUpEdit.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lookUpEdit.Location = new System.Drawing.Point(0, 0);
            this.lookUpEdit.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.lookUpEdit.Name = "lookUpEdit";
            this.lookUpEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.lookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
            {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
            });
            this.lookUpEdit.Properties.NullText = "";
            this.lookUpEdit.Properties.NullValuePrompt = "(none)";
            this.lookUpEdit.Properties.PopupView = this.gridLookUpEditView;
            this.lookUpEdit.Size = new System.Drawing.Size(171, 20);
            this.lookUpEdit.TabIndex = 1;
            this.lookUpEdit.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.lookUpEdit_CustomDisplayText);
            // 
            // gridLookUpEditView
            // 
            this.gridLookUpEditView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[]
            {
                this.valueGridColumn,
                this.structureTypeNameGridColumn
            });
            this.gridLookUpEditView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEditView.Name = "gridLookUpEditView";
            this.gridLookUpEditView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEditView.OptionsView.ShowColumnHeaders = false;
            this.gridLookUpEditView.OptionsView.ShowGroupPanel = false;
            this.gridLookUpEditView.OptionsView.ShowIndicator = false;
            // 
            // valueGridColumn
            // 
            this.valueGridColumn.FieldName = "Value";
            this.valueGridColumn.Name = "valueGridColumn";
            this.valueGridColumn.Visible = true;
            this.valueGridColumn.VisibleIndex = 0;
            // 
            // structureTypeNameGridColumn
            // 
            this.structureTypeNameGridColumn.FieldName = "StructureTypeName";
            this.structureTypeNameGridColumn.Name = "structureTypeNameGridColumn";
            this.structureTypeNameGridColumn.Visible = true;
            this.structureTypeNameGridColumn.VisibleIndex = 1;
            // 
            // mvvmContext
            // 
            this.mvvmContext.ContainerControl = this;
            // 
            // PayoutTableViewControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "PayoutTableViewControl";
            this.Size = new System.Drawing.Size(287, 20);
            this.tableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEditView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mvvmContext)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
