using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User
{
    partial class SelectedObjectsControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            gridControl = new GridControl();
            gridView = new GridView();
            valueGridColumn = new GridColumn();
            repositoryItemTextEdit = new RepositoryItemTextEdit();
            selectedGridColumn = new GridColumn();
            repositoryItemHyperLinkEdit = new RepositoryItemHyperLinkEdit();
            ((ISupportInitialize) gridControl).BeginInit();
            ((ISupportInitialize) gridView).BeginInit();
            ((ISupportInitialize) repositoryItemTextEdit).BeginInit();
            ((ISupportInitialize) repositoryItemHyperLinkEdit).BeginInit();
            SuspendLayout();
            // 
            // gridControl
            // 
            gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl.Location = new System.Drawing.Point(0, 0);
            gridControl.MainView = gridView;
            gridControl.Name = "gridControl";
            gridControl.RepositoryItems.AddRange(new RepositoryItem[] {repositoryItemTextEdit, repositoryItemHyperLinkEdit});
            gridControl.Size = new System.Drawing.Size(417, 294);
            gridControl.TabIndex = 0;
            gridControl.ViewCollection.AddRange(new BaseView[] {gridView});
            // 
            // gridView
            // 
            gridView.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            gridView.Appearance.Empty.Options.UseBackColor = true;
            gridView.Appearance.Row.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            gridView.Appearance.Row.Options.UseBackColor = true;
            gridView.BorderStyle = BorderStyles.NoBorder;
            gridView.Columns.AddRange(new GridColumn[] {valueGridColumn, selectedGridColumn});
            gridView.FocusRectStyle = DrawFocusRectStyle.None;
            gridView.GridControl = gridControl;
            gridView.Name = "gridView";
            gridView.OptionsBehavior.Editable = false;
            gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView.OptionsSelection.EnableAppearanceFocusedRow = false;
            gridView.OptionsView.ShowColumnHeaders = false;
            gridView.OptionsView.ShowGroupPanel = false;
            gridView.OptionsView.ShowHorizontalLines = DefaultBoolean.False;
            gridView.OptionsView.ShowIndicator = false;
            gridView.OptionsView.ShowVerticalLines = DefaultBoolean.False;
            gridView.RowCellClick += gridView_RowCellClick;
            gridView.RowCellStyle += gridView_RowCellStyle;
            gridView.CustomColumnDisplayText += gridView_CustomColumnDisplayText;
            // 
            // valueGridColumn
            // 
            valueGridColumn.ColumnEdit = repositoryItemTextEdit;
            valueGridColumn.FieldName = "Value";
            valueGridColumn.Name = "valueGridColumn";
            valueGridColumn.Visible = true;
            valueGridColumn.VisibleIndex = 0;
            valueGridColumn.Width = 360;
            // 
            // repositoryItemTextEdit
            // 
            repositoryItemTextEdit.AllowHtmlDraw = DefaultBoolean.True;
            repositoryItemTextEdit.AutoHeight = false;
            repositoryItemTextEdit.Name = "repositoryItemTextEdit";
            // 
            // selectedGridColumn
            // 
            selectedGridColumn.ColumnEdit = repositoryItemHyperLinkEdit;
            selectedGridColumn.FieldName = "Selected";
            selectedGridColumn.Name = "selectedGridColumn";
            selectedGridColumn.OptionsColumn.FixedWidth = true;
            selectedGridColumn.Visible = true;
            selectedGridColumn.VisibleIndex = 1;
            selectedGridColumn.Width = 60;
            // 
            // repositoryItemHyperLinkEdit
            // 
            repositoryItemHyperLinkEdit.AutoHeight = false;
            repositoryItemHyperLinkEdit.Name = "repositoryItemHyperLinkEdit";
            // 
            // SelectedObjectsControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(gridControl);
            Name = "SelectedObjectsControl";
            Size = new System.Drawing.Size(417, 294);
            ((ISupportInitialize) gridControl).EndInit();
            ((ISupportInitialize) gridView).EndInit();
            ((ISupportInitialize) repositoryItemTextEdit).EndInit();
            ((ISupportInitialize) repositoryItemHyperLinkEdit).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private GridControl gridControl;
        private GridView gridView;
        private GridColumn valueGridColumn;
        private GridColumn selectedGridColumn;
        private RepositoryItemTextEdit repositoryItemTextEdit;
        private RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit;
    }
}
