/*
 * Shows casino jackpot settings as a WinForms control: a spin editor for the total jackpot
 * percentage sits above a read-only grid with one row per jackpot. Each row has name, percent,
 * initial, current and simulated amounts, plus a hyperlink column. Callers fill the control
 * through the DataSource, TotalJackpots, TotalJackpotsMask and SetFormatProvider setters, and each
 * setter hands its work to Invoke so the change is applied on the control's thread. User input
 * goes back out through two delegate fields: edits of the total raise JackpotChanged, and clicking
 * a row's link passes that row, cast to BLJackpotSettings, to OnOpenLink. Rows in the data source
 * therefore have to be BLJackpotSettings instances that expose the bound field names.
 */
#region Using directives

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.ComponentModel;

#endregion

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common
{
    /// <summary>
    /// JackpotsSettingsControl UI component designed to display Casino Jackpot Settings.
    /// </summary>
    internal class JackpotsSettingsControl : Com.Torsatra.ServiceManager.UIComponents.BaseUIC.BaseInvokeControl
    {
        /// <summary>
        /// Action to call when Jackpot changed.
        /// </summary>
        public System.Action JackpotChanged;

        /// <summary>
        /// Action to call when opening link.
        /// </summary>
        public System.Action<Reports.Games.Casino.Settings.Common.BLJackpotSettings> OnOpenLink;

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public JackpotsSettingsControl() : base()
        {
            // The designer code must run first, because the helper calls below reach into the
            // columns and editors it creates and would otherwise find null fields.
            this.InitializeComponent();
            DevExpressControlHelper.IncludeBarManager(this);
            // The standard "n1" numeric format gives one decimal place, so 12.34 is shown as 12.3.
            DevExpressControlHelper.SetNumericFormatString(this.jackpotPercentGridColumn, "n1");
        }

        /// <summary>
        /// Sets the format provider.
        /// </summary>
        /// <param name="formatProvider">Format provider.</param>
        public void SetFormatProvider(System.IFormatProvider formatProvider)
        {
            // Only the three money columns get the provider, while the percent column keeps its
            // "n1" format. With FormatType.Custom the grid formats cell values through the
            // supplied IFormatProvider rather than a format string.
            this.Invoke(new System.Windows.Forms.MethodInvoker(() =>
            {
                this.initialAmountGridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                this.initialAmountGridColumn.DisplayFormat.Format = formatProvider;
                this.currentAmountGridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                this.currentAmountGridColumn.DisplayFormat.Format = formatProvider;
                this.simulatedAmountGridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                this.simulatedAmountGridColumn.DisplayFormat.Format = formatProvider;
            }));
        }

        /// <summary>
        /// Gets the grid control.
        /// </summary>
        /// <value>
        /// Grid control.
        /// </value>
        public DevExpress.XtraGrid.GridControl GridControl
        {
            get { return this.gridControl; }
        }

        /// <summary>
        /// Gets or sets the data source.
        /// </summary>
        /// <value>
        /// Data Source.
        /// </value>
        public object DataSource
        {
            // Reading the data source is not marshalled; only assignment goes through Invoke.
            get { return this.gridControl.DataSource; }
            set
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(() =>
                {
                    this.gridControl.DataSource = value;
                }));
            }
        }

        /// <summary>
        /// Gets or sets the total jackpots.
        /// </summary>
        /// <value>
        /// Total jackpots.
        /// </value>
        public double TotalJackpots
        {
            // The editor stores a decimal. The setter's explicit double-to-decimal cast throws
            // OverflowException for NaN, infinities or values beyond the decimal range, and the
            // designer caps the editor's MaxValue at 100.
            get { return (double)this.totalJackpotsEdit.Value; }
            set { this.Invoke(new System.Windows.Forms.MethodInvoker(() => { this.totalJackpotsEdit.Value = (decimal)value; })); }
        }

        /// <summary>
        /// Sets the edit mask of the total jackpots editor.
        /// </summary>
        /// <value>
        /// Validity data describing the mask.
        /// </value>
        public Com.Torsatra.ServiceManager.BaseUI.ValidityData TotalJackpotsMask
        {
            set
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(() =>
                {
                    DevExpressControlHelper.SetTextEditMask(this.totalJackpotsEdit, value);
                }));
            }
        }

        #region  Event handlers

        /// <summary>
        /// Handles the EditValueChanged event of the totalJackpotsEdit control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void totalJackpotsEdit_EditValueChanged(object sender, System.EventArgs e)
        {
            // JackpotChanged is a plain delegate field that carries no value. With no subscriber
            // the change goes unreported, and a listener has to read TotalJackpots to learn the
            // new total.
            if (this.JackpotChanged != null)
            {
                this.JackpotChanged();
            }
        }

        /// <summary>
        /// Handles the OpenLink event of the repositoryItemHyperLinkEdit control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="OpenLinkEventArgs"/> instance containing the event data.</param>
        private void repositoryItemHyperLinkEdit_OpenLink(object sender, OpenLinkEventArgs e)
        {
            // To disable the "Default" hyperlink editor behavior (opening web page), the Handled event should be set to "True".
            e.Handled = true;

            // Handled is already set before this check, so the default link behaviour is
            // suppressed even when nobody listens.
            if (this.OnOpenLink != null)
            {
                // The row comes from the focused row handle, which relies on the clicked row being
                // the focused one. The direct cast throws InvalidCastException if the grid holds
                // rows of another type.
                Reports.Games.Casino.Settings.Common.BLJackpotSettings jackpotSetting = (Reports.Games.Casino.Settings.Common.BLJackpotSettings)this.gridView.GetRow(this.gridView.FocusedRowHandle);
                this.OnOpenLink(jackpotSetting);
            }
        }

        #endregion

        #region Dispose

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // base.Dispose also releases the child controls added to Controls in
            // InitializeComponent.
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.totalJackpotLabel = new DevExpress.XtraEditors.LabelControl();
            this.totalJackpotsEdit = new DevExpress.XtraEditors.SpinEdit();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.nameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.jackpotPercentGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.initialAmountGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.currentAmountGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.simulatedGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.simulatedAmountGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.editGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemHyperLinkEdit = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            ((System.ComponentModel.ISupportInitialize)(this.totalJackpotsEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // totalJackpotLabel
            // 
            this.totalJackpotLabel.Location = new System.Drawing.Point(14, 20);
            this.totalJackpotLabel.Name = "totalJackpotLabel";
            this.totalJackpotLabel.Size = new System.Drawing.Size(83, 13);
            this.totalJackpotLabel.TabIndex = 0;
            this.totalJackpotLabel.Text = "Total Jackpots %";
            // 
            // totalJackpotsEdit
            // 
            this.totalJackpotsEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.totalJackpotsEdit.Location = new System.Drawing.Point(103, 17);
            this.totalJackpotsEdit.Name = "totalJackpotsEdit";
            this.totalJackpotsEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.totalJackpotsEdit.Properties.DisplayFormat.FormatString = "n1";
            this.totalJackpotsEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.totalJackpotsEdit.Properties.EditFormat.FormatString = "n1";
            this.totalJackpotsEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.totalJackpotsEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.totalJackpotsEdit.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.totalJackpotsEdit.Size = new System.Drawing.Size(100, 20);
            this.totalJackpotsEdit.TabIndex = 1;
            this.totalJackpotsEdit.EditValueChanged += new System.EventHandler(this.totalJackpotsEdit_EditValueChanged);
            // 
            // gridControl
            // 
            this.gridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl.Location = new System.Drawing.Point(14, 52);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemHyperLinkEdit});
            this.gridControl.Size = new System.Drawing.Size(753, 296);
            this.gridControl.TabIndex = 3;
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
            this.nameGridColumn,
            this.jackpotPercentGridColumn,
            this.initialAmountGridColumn,
            this.currentAmountGridColumn,
            this.simulatedGridColumn,
            this.simulatedAmountGridColumn,
            this.editGridColumn});
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsCustomization.AllowColumnMoving = false;
            this.gridView.OptionsCustomization.AllowFilter = false;
            this.gridView.OptionsCustomization.AllowGroup = false;
            this.gridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView.OptionsCustomization.AllowSort = false;
            this.gridView.OptionsView.ShowDetailButtons = false;
            this.gridView.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.OptionsView.ShowIndicator = false;
            // 
            // nameGridColumn
            // 
            this.nameGridColumn.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(238)))), ((int)(((byte)(241)))));
            this.nameGridColumn.AppearanceCell.Options.UseBackColor = true;
            this.nameGridColumn.Caption = "Jackpot Name";
            this.nameGridColumn.FieldName = "Name";
            this.nameGridColumn.Name = "nameGridColumn";
            this.nameGridColumn.OptionsColumn.AllowFocus = false;
            this.nameGridColumn.Visible = true;
            this.nameGridColumn.VisibleIndex = 0;
            this.nameGridColumn.Width = 99;
            // 
            // jackpotPercentGridColumn
            // 
            this.jackpotPercentGridColumn.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(238)))), ((int)(((byte)(241)))));
            this.jackpotPercentGridColumn.AppearanceCell.Options.UseBackColor = true;
            this.jackpotPercentGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.jackpotPercentGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.jackpotPercentGridColumn.Caption = "Jackpot %";
            this.jackpotPercentGridColumn.FieldName = "JackpotPercent";
            this.jackpotPercentGridColumn.Name = "jackpotPercentGridColumn";
            this.jackpotPercentGridColumn.OptionsColumn.AllowFocus = false;
            this.jackpotPercentGridColumn.Visible = true;
            this.jackpotPercentGridColumn.VisibleIndex = 1;
            this.jackpotPercentGridColumn.Width = 81;
            // 
            // initialAmountGridColumn
            // 
            this.initialAmountGridColumn.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(238)))), ((int)(((byte)(241)))));
            this.initialAmountGridColumn.AppearanceCell.Options.UseBackColor = true;
            this.initialAmountGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.initialAmountGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.initialAmountGridColumn.Caption = "Initial Amount";
            this.initialAmountGridColumn.FieldName = "InitialAmount";
            this.initialAmountGridColumn.Name = "initialAmountGridColumn";
            this.initialAmountGridColumn.OptionsColumn.AllowFocus = false;
            this.initialAmountGridColumn.Visible = true;
            this.initialAmountGridColumn.VisibleIndex = 2;
            this.initialAmountGridColumn.Width = 98;
            // 
            // currentAmountGridColumn
            // 
            this.currentAmountGridColumn.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(238)))), ((int)(((byte)(241)))));
            this.currentAmountGridColumn.AppearanceCell.Options.UseBackColor = true;
            this.currentAmountGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.currentAmountGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.currentAmountGridColumn.Caption = "Current Jackpot Amount";
            this.currentAmountGridColumn.FieldName = "CurrentAmount";
            this.currentAmountGridColumn.Name = "currentAmountGridColumn";
            this.currentAmountGridColumn.OptionsColumn.AllowFocus = false;
            this.currentAmountGridColumn.Visible = true;
            this.currentAmountGridColumn.VisibleIndex = 3;
            this.currentAmountGridColumn.Width = 154;
            // 
            // simulatedGridColumn
            // 
            this.simulatedGridColumn.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(238)))), ((int)(((byte)(241)))));
            this.simulatedGridColumn.AppearanceCell.Options.UseBackColor = true;
            this.simulatedGridColumn.Caption = "Jackpot Simulator";
            this.simulatedGridColumn.FieldName = "Simulated";
            this.simulatedGridColumn.Name = "simulatedGridColumn";
            this.simulatedGridColumn.OptionsColumn.AllowFocus = false;
            this.simulatedGridColumn.Visible = true;
            this.simulatedGridColumn.VisibleIndex = 4;
            this.simulatedGridColumn.Width = 118;
            // 
            // simulatedAmountGridColumn
            // 
            this.simulatedAmountGridColumn.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(238)))), ((int)(((byte)(241)))));
            this.simulatedAmountGridColumn.AppearanceCell.Options.UseBackColor = true;
            this.simulatedAmountGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.simulatedAmountGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.simulatedAmountGridColumn.Caption = "Jackpot Simulator Amount";
            this.simulatedAmountGridColumn.FieldName = "SimulatedAmount";
            this.simulatedAmountGridColumn.Name = "simulatedAmountGridColumn";
            this.simulatedAmountGridColumn.OptionsColumn.AllowFocus = false;
            this.simulatedAmountGridColumn.Visible = true;
            this.simulatedAmountGridColumn.VisibleIndex = 5;
            this.simulatedAmountGridColumn.Width = 142;
            // 
            // editGridColumn
            // 
            this.editGridColumn.Caption = " ";
            this.editGridColumn.ColumnEdit = this.repositoryItemHyperLinkEdit;
            this.editGridColumn.FieldName = "Edit";
            this.editGridColumn.Name = "editGridColumn";
            this.editGridColumn.Visible = true;
            this.editGridColumn.VisibleIndex = 6;
            this.editGridColumn.Width = 59;
            // 
            // repositoryItemHyperLinkEdit
            // 
            this.repositoryItemHyperLinkEdit.AutoHeight = false;
            this.repositoryItemHyperLinkEdit.Name = "repositoryItemHyperLinkEdit";
            this.repositoryItemHyperLinkEdit.SingleClick = true;
            this.repositoryItemHyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.repositoryItemHyperLinkEdit_OpenLink);
            // 
            // JackpotsSettingsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.totalJackpotsEdit);
            this.Controls.Add(this.totalJackpotLabel);
            this.Name = "JackpotsSettingsControl";
            this.Size = new System.Drawing.Size(780, 363);
            ((System.ComponentModel.ISupportInitialize)(this.totalJackpotsEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Private Members

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl totalJackpotLabel;
        /// <summary>
        /// Holds the total as a decimal with MaxValue 100; its EditValueChanged handler is what
        /// raises JackpotChanged.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit totalJackpotsEdit;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Columns.GridColumn nameGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn jackpotPercentGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn initialAmountGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn currentAmountGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn simulatedGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn simulatedAmountGridColumn;
        /// <summary>
        /// Main view of gridControl; its FocusedRowHandle picks the row handed to OnOpenLink.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraGrid.Columns.GridColumn editGridColumn;
        /// <summary>
        /// Shared editor for the Edit column; its OpenLink event is the only route by which a grid
        /// row reaches OnOpenLink.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit;

        #endregion
    }
}
