/*
 * Shows a two-column grid of ranges and their values, a button that raises OnEditButton, and a
 * note about the currency the values are measured in. The public constructor fills the column
 * captions, button text and note from format constants and puts the value mask on the cell editor.
 * The Ranges setter then binds a copy of the given beans to the grid. The shared isReadOnly flag
 * decides whether both columns can be edited and whether the edit button is enabled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure.Beans;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure.GUI
{
    /// <summary>
    /// This class is base class for controls displaying ranges.
    /// </summary>
    internal class RangesBaseControl : BaseInvokeControl, IReadOnlyControl
    {
        /// <summary>
        /// Controls state
        /// </summary>
        bool isReadOnly = false;

        /// <summary>
        /// Ranges displayed in grid
        /// </summary>
        IList<RangeAndValueBean> ranges;

        /// <summary>
        /// Format strings filled by the constructor: with caption Bet, TOTAL gives "Total Bet" and
        /// FOR_1_COMP_POINTS gives "Bet for 1 Comp Points *"; the asterisk points at the NOTE text.
        /// </summary>
        private const string TOTAL = "Total {0}";
        private const string FOR_1_COMP_POINTS = "{0} for 1 Comp Points *";
        private const string EDIT_RANGES = "Edit {0} Ranges";
        /// <summary>
        /// {1} appears twice, so defaultCurrency is shown in both the first and the third line of
        /// the note.
        /// </summary>
        private const string NOTE = "* {0} is measured in {1}.\n" +
            "All other currencies will be converted\n" +
            "in {1} to calculate Comp Points.";

        /// <summary>
        /// Public field called from editButton_Click; while it is null, a click does nothing.
        /// </summary>
        public Action OnEditButton;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected DevExpress.XtraEditors.SimpleButton editButton;
        private DevExpress.XtraEditors.LabelControl noteLabelControl;
        protected DevExpress.XtraGrid.GridControl gridControl;
        protected DevExpress.XtraGrid.Views.Grid.GridView gridView;
        protected DevExpress.XtraGrid.Columns.GridColumn rangeColumn;
        protected DevExpress.XtraGrid.Columns.GridColumn valueColumn;
        protected DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit valueRepositoryItemTextEdit;

        private RangesBaseControl()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="rangeColumnCaption">Caption for the first column</param>
        /// <param name="valueColumnCaption">Caption for the value columns</param>
        /// <param name="editButtonCaption">Caption for the edit button</param>
        /// <param name="defaultCurrency">Default currency</param>
        /// <param name="valueMask">Mask for value column</param>
        public RangesBaseControl(
            string rangeColumnCaption,
            string valueColumnCaption,
            string editButtonCaption,
            string defaultCurrency,
            ValidityData valueMask)
            : this()
        {
            // Runs after this() has created the columns, button and label, which would still be
            // null otherwise.
            this.rangeColumn.Caption = string.Format(TOTAL, rangeColumnCaption);
            this.valueColumn.Caption = string.Format(FOR_1_COMP_POINTS, valueColumnCaption);
            this.editButton.Text = string.Format(EDIT_RANGES, editButtonCaption);
            this.noteLabelControl.Text = string.Format(NOTE, valueColumnCaption, defaultCurrency);
            // Masks value cells through the repository text editor that InitializeComponent sets
            // as valueColumn's ColumnEdit.
            DevExpressControlHelper.SetTextEditMask(this.valueRepositoryItemTextEdit, valueMask);
        }

        /// <summary>
        /// Gets or sets ranges to be displayed in grid
        /// </summary>
        public ICollection<RangeAndValueBean> Ranges
        {
            get
            {
                // Returns the same list the grid is bound to, so grid edits show up in it; null
                // until the setter has run.
                return ranges;
            }
            set
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    // Copies the caller's collection, so later changes to it do not reach the
                    // grid; a null value throws here.
                    ranges = new List<RangeAndValueBean>(value);
                    // BeginUpdate and EndUpdate hold repainting while the data source is swapped
                    // and refreshed.
                    gridControl.BeginUpdate();
                    gridControl.DataSource = ranges;
                    gridControl.RefreshDataSource();
                    gridView.RefreshData();
                    gridControl.EndUpdate();
                }));
            }
        }

        private void editButton_Click(object sender, EventArgs e)
        {
            if (this.OnEditButton != null)
            {
                this.OnEditButton();
            }
        }

        /// <summary>
        /// Readonly state of the control, user can not change input values of the controls while in readonly state.
        /// </summary>
        public  bool ReadOnly
        {
            get
            {
                return this.isReadOnly;
            }
            set
            {
                this.isReadOnly = value;
                UpdateReadOnly();
            }
        }

        /// <summary>
        /// Updates the control fields depending on their readonly state
        /// </summary>
        private void UpdateReadOnly()
        {
            this.rangeColumn.OptionsColumn.ReadOnly = this.isReadOnly;
            // Sets AllowEdit on the range column as well, replacing the designer's false whenever
            // ReadOnly is set to false; AllowFocus on that column stays false.
            this.rangeColumn.OptionsColumn.AllowEdit = !this.isReadOnly;
            this.valueColumn.OptionsColumn.ReadOnly = this.isReadOnly;
            this.valueColumn.OptionsColumn.AllowEdit = !this.isReadOnly;
            this.editButton.Enabled = !this.isReadOnly;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so only base.Dispose runs unless
            // something else sets it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.editButton = new DevExpress.XtraEditors.SimpleButton();
            this.noteLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.rangeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.valueColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.valueRepositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRepositoryItemTextEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // editButton
            // 
            this.editButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.editButton.Location = new System.Drawing.Point(378, 4);
            this.editButton.Name = "editButton";
            this.editButton.Size = new System.Drawing.Size(101, 23);
            this.editButton.TabIndex = 2;
            this.editButton.Text = "Edit";
            this.editButton.Click += new System.EventHandler(this.editButton_Click);
            // 
            // noteLabelControl
            // 
            this.noteLabelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.noteLabelControl.Appearance.Options.UseTextOptions = true;
            this.noteLabelControl.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.noteLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.noteLabelControl.Location = new System.Drawing.Point(378, 33);
            this.noteLabelControl.Name = "noteLabelControl";
            this.noteLabelControl.Size = new System.Drawing.Size(260, 48);
            this.noteLabelControl.TabIndex = 3;
            this.noteLabelControl.Text = "note";
            // 
            // gridControl
            // 
            this.gridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl.Location = new System.Drawing.Point(6, 4);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.valueRepositoryItemTextEdit});
            this.gridControl.Size = new System.Drawing.Size(366, 189);
            this.gridControl.TabIndex = 4;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView,
            this.gridView2});
            // 
            // gridView
            // 
            this.gridView.Appearance.FocusedCell.BackColor = System.Drawing.Color.White;
            this.gridView.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gridView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(214, 220, 227);
            this.gridView.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.gridView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridView.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(214, 220, 227);
            this.gridView.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.gridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.gridView.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.gridView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(214, 220, 227);
            this.gridView.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.gridView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridView.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.rangeColumn,
            this.valueColumn});
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsCustomization.AllowColumnMoving = false;
            this.gridView.OptionsCustomization.AllowColumnResizing = false;
            this.gridView.OptionsCustomization.AllowFilter = false;
            this.gridView.OptionsCustomization.AllowGroup = false;
            this.gridView.OptionsCustomization.AllowSort = false;
            this.gridView.OptionsLayout.Columns.AddNewColumns = false;
            this.gridView.OptionsLayout.Columns.RemoveOldColumns = false;
            this.gridView.OptionsLayout.Columns.StoreLayout = false;
            this.gridView.OptionsLayout.StoreDataSettings = false;
            this.gridView.OptionsLayout.StoreVisualOptions = false;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView.OptionsView.ShowGroupPanel = false;
            // 
            // rangeColumn
            // 
            this.rangeColumn.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(232, 238, 241);
            this.rangeColumn.AppearanceCell.Options.UseBackColor = true;
            this.rangeColumn.Caption = "Range";
            this.rangeColumn.FieldName = "Range";
            this.rangeColumn.Name = "rangeColumn";
            this.rangeColumn.OptionsColumn.AllowEdit = false;
            this.rangeColumn.OptionsColumn.AllowFocus = false;
            this.rangeColumn.Visible = true;
            this.rangeColumn.VisibleIndex = 0;
            // 
            // valueColumn
            // 
            this.valueColumn.Caption = "Value";
            this.valueColumn.ColumnEdit = this.valueRepositoryItemTextEdit;
            this.valueColumn.FieldName = "Value";
            this.valueColumn.Name = "valueColumn";
            this.valueColumn.Visible = true;
            this.valueColumn.VisibleIndex = 1;
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.gridControl;
            this.gridView2.Name = "gridView2";
            // 
            // valueRepositoryItemTextEdit
            // 
            this.valueRepositoryItemTextEdit.AutoHeight = false;
            this.valueRepositoryItemTextEdit.Name = "valueRepositoryItemTextEdit";
            // 
            // RangesBaseControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.noteLabelControl);
            this.Controls.Add(this.editButton);
            this.Name = "RangesBaseControl";
            this.Size = new System.Drawing.Size(641, 198);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRepositoryItemTextEdit)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
