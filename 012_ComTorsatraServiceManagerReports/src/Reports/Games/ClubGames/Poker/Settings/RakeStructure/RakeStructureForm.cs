/*
 * Shows a window for creating, editing or viewing one rake structure: a name box plus a grid of
 * range, rake, per-pot and max-rake rows. The form does no service calls itself; it plugs its
 * OnLoad and OnSave handlers into the bean and calls the bean's Validate, Save and EditNumbers
 * delegates. Save stays disabled until the bean reports a successful load, which fills the name
 * and grid through Init. The bean's callbacks are marshalled onto the UI thread with Invoke before
 * any control is touched.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.RakeStructure
{
	internal class RakeStructureForm : BaseForm
	{
		private readonly RakeStructureBean bean;

		RakeStructureForm()
		{
			this.InitializeComponent();

			DevExpressControlHelper.IncludeBarManager(this);

			// FieldName binds each column to the property of that name on the row objects in
			// RakeSettings.
			this.rangeGridColumn.FieldName = "Range";
			this.rakeGridColumn.FieldName = "Rake";
			this.perPotGridColumn.FieldName = "PerPot";
			this.maxRakegridColumn.FieldName = "MaxRake";

			this.nameEdit.Properties.MaxLength = LocalValidityMasks.Chars256.Length;

			DevExpressControlHelper.SetTextEditMask(this.rakeRepositoryItemTextEdit, LocalValidityMasks.Currency4);
			DevExpressControlHelper.SetTextEditMask(this.moneyRepositoryItemTextEdit, LocalValidityMasks.Currency);

			// Save stays off until OnLoad reports success, so nothing is saved before the
			// structure data is shown.
			this.EnableSave(false);
		}

		public RakeStructureForm(RakeStructureBean bean)
			: this()
		{
			this.bean = bean;
			// Replacing these delegates links the bean's load and save results to this form
			// instance.
			bean.OnLoad = this.OnLoad;
			bean.OnSave = this.OnSave;
		}

		private void RakeStructureForm_Load(object sender, EventArgs e)
		{
			switch (this.bean.OperationType)
			{
				case OperationType.Create:
					this.Text = Resources.CREATE_RAKE_STRUCTURE;
					break;

				case OperationType.Edit:
					this.Text = Resources.EDIT_RAKE_STRUCTURE;
					break;

				// View mode also locks the editors; the range column is never editable because the
				// designer turns off edit and focus for it.
				case OperationType.View:
					this.Text = Resources.VIEW_RAKE_STRUCTURE;
					this.SetRadOnly();
					break;
			}
		}

		private void SetRadOnly()
		{
			this.nameEdit.Properties.ReadOnly = true;
			this.nameEdit.TabStop = false;
			this.nameEdit.BackColor = this.BackColor;
			this.nameEdit.BorderStyle = BorderStyles.NoBorder;

			this.rakeGridColumn.OptionsColumn.AllowFocus = false;
			this.perPotGridColumn.OptionsColumn.AllowFocus = false;
			this.maxRakegridColumn.OptionsColumn.AllowFocus = false;

			this.rakeRepositoryItemTextEdit.ReadOnly = true;
			this.moneyRepositoryItemTextEdit.ReadOnly = true;

			// Hiding both buttons leaves Cancel as the only action in view mode.
			this.numberButton.Visible = false;
			this.saveButton.Visible = false;
		}

		void Init()
		{
			var rakeStructure = this.bean.RakeStructure;
			this.RakeStructureName = rakeStructure.Name;
			this.gridControl.DataSource = rakeStructure.RakeSettings;
			this.EnableSave(true);
		}

		private string RakeStructureName
		{
			get => this.nameEdit.Text;
			set => this.nameEdit.Text = value;
		}

		private void EnableSave(bool enable)
		{
			this.saveButton.Enabled = enable;
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void saveButton_Click(object sender, EventArgs e)
		{
			// Refreshing the grid first lets values still being typed in a cell reach RakeSettings
			// before validation and save.
			this.gridControl.RefreshDataSource();
			this.bean.RakeStructure.Name = this.RakeStructureName;

			if (this.bean.Validate != null && !this.bean.Validate())
			{
				return;
			}

			// Save is disabled while the save runs so it cannot be started twice; OnSave turns it
			// back on if the save fails.
			this.EnableSave(false);

			if (this.bean.Save != null)
			{
				this.bean.Save();
			}
		}

		private void numberButton_Click(object sender, EventArgs e)
		{
			this.bean.EditNumbers?.Invoke();
			// The grid is rebound so it shows whatever list RakeSettings returns after EditNumbers
			// has run.
			this.gridControl.DataSource = this.bean.RakeStructure.RakeSettings;
		}

		private void OnLoad(bool isLoaded)
		{
			this.Invoke(new MethodInvoker(() =>
			{
				// If loading fails, Init is skipped, so the grid stays empty and Save stays
				// disabled.
				if (isLoaded)
				{
					this.Init();
				}
			}));
		}

		private void OnSave(bool isLoaded)
		{
			this.Invoke(new MethodInvoker(() =>
			{
				// A successful save closes the form, and a failed one makes Save available again
				// so the user can retry.
				if (isLoaded)
				{
					this.Close();
				}
				else
				{
					this.EnableSave(true);
				}
			}));
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null)) this.components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.numberButton = new SimpleButton();
			this.nameLabel = new LabelControl();
			this.nameEdit = new TextEdit();
			this.groupControl = new GroupControl();
			this.gridControl = new DevExpress.XtraGrid.GridControl();
			this.rakeSettingsView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.rangeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.rakeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.rakeRepositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.perPotGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.moneyRepositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.maxRakegridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.saveButton = new SimpleButton();
			this.cancelButton = new SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.nameEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl)).BeginInit();
			this.groupControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rakeSettingsView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rakeRepositoryItemTextEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.moneyRepositoryItemTextEdit)).BeginInit();
			this.SuspendLayout();
			// 
			// numberButton
			// 
			this.numberButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.numberButton.Location = new System.Drawing.Point(266, 344);
			this.numberButton.Name = "numberButton";
			this.numberButton.Size = new System.Drawing.Size(101, 23);
			this.numberButton.TabIndex = 0;
			this.numberButton.Text = "Number of Players";
			this.numberButton.Click += new EventHandler(this.numberButton_Click);
			// 
			// nameLabel
			// 
			this.nameLabel.Location = new System.Drawing.Point(12, 11);
			this.nameLabel.Name = "nameLabel";
			this.nameLabel.Size = new System.Drawing.Size(106, 13);
			this.nameLabel.TabIndex = 1;
			this.nameLabel.Text = "Rake Structure Name:";
			// 
			// nameEdit
			// 
			this.nameEdit.EditValue = "";
			this.nameEdit.Location = new System.Drawing.Point(121, 8);
			this.nameEdit.MinimumSize = new System.Drawing.Size(0, 20);
			this.nameEdit.Name = "nameEdit";
			this.nameEdit.Size = new System.Drawing.Size(246, 20);
			this.nameEdit.TabIndex = 2;
			// 
			// groupControl
			// 
			this.groupControl.Anchor = ((AnchorStyles)(((((AnchorStyles.Top | AnchorStyles.Bottom)
									| AnchorStyles.Left)
									| AnchorStyles.Right))));
			this.groupControl.Controls.Add(this.gridControl);
			this.groupControl.Location = new System.Drawing.Point(12, 34);
			this.groupControl.Name = "groupControl";
			this.groupControl.Size = new System.Drawing.Size(517, 304);
			this.groupControl.TabIndex = 3;
			this.groupControl.Text = "Rake Structure";
			// 
			// gridControl
			// 
			this.gridControl.Dock = DockStyle.Fill;
			this.gridControl.Location = new System.Drawing.Point(2, 22);
			this.gridControl.MainView = this.rakeSettingsView;
			this.gridControl.Name = "gridControl";
			this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.moneyRepositoryItemTextEdit,
            this.rakeRepositoryItemTextEdit});
			this.gridControl.Size = new System.Drawing.Size(513, 280);
			this.gridControl.TabIndex = 1;
			this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.rakeSettingsView});
			// 
			// rakeSettingsView
			// 
			this.rakeSettingsView.Appearance.FocusedCell.BackColor = System.Drawing.Color.White;
			this.rakeSettingsView.Appearance.FocusedCell.Options.UseBackColor = true;
			this.rakeSettingsView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(220)))), ((int)(((byte)(227)))));
			this.rakeSettingsView.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
			this.rakeSettingsView.Appearance.FocusedRow.Options.UseBackColor = true;
			this.rakeSettingsView.Appearance.FocusedRow.Options.UseForeColor = true;
			this.rakeSettingsView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(220)))), ((int)(((byte)(227)))));
			this.rakeSettingsView.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
			this.rakeSettingsView.Appearance.HideSelectionRow.Options.UseBackColor = true;
			this.rakeSettingsView.Appearance.HideSelectionRow.Options.UseForeColor = true;
			this.rakeSettingsView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(220)))), ((int)(((byte)(227)))));
			this.rakeSettingsView.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
			this.rakeSettingsView.Appearance.SelectedRow.Options.UseBackColor = true;
			this.rakeSettingsView.Appearance.SelectedRow.Options.UseForeColor = true;
			this.rakeSettingsView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.rangeGridColumn,
            this.rakeGridColumn,
            this.perPotGridColumn,
            this.maxRakegridColumn});
			this.rakeSettingsView.GridControl = this.gridControl;
			this.rakeSettingsView.Name = "gridView";
			this.rakeSettingsView.OptionsCustomization.AllowColumnMoving = false;
			this.rakeSettingsView.OptionsCustomization.AllowFilter = false;
			this.rakeSettingsView.OptionsCustomization.AllowGroup = false;
			this.rakeSettingsView.OptionsCustomization.AllowQuickHideColumns = false;
			this.rakeSettingsView.OptionsCustomization.AllowSort = false;
			this.rakeSettingsView.OptionsView.ShowDetailButtons = false;
			this.rakeSettingsView.OptionsView.ShowGroupExpandCollapseButtons = false;
			this.rakeSettingsView.OptionsView.ShowGroupPanel = false;
			this.rakeSettingsView.OptionsView.ShowIndicator = false;
			// 
			// rangeGridColumn
			// 
			this.rangeGridColumn.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(238)))), ((int)(((byte)(241)))));
			this.rangeGridColumn.AppearanceCell.Options.UseBackColor = true;
			this.rangeGridColumn.Name = "rangeGridColumn";
			this.rangeGridColumn.OptionsColumn.AllowEdit = false;
			this.rangeGridColumn.OptionsColumn.AllowFocus = false;
			this.rangeGridColumn.OptionsColumn.ShowCaption = false;
			this.rangeGridColumn.Visible = true;
			this.rangeGridColumn.VisibleIndex = 0;
			// 
			// rakeGridColumn
			// 
			this.rakeGridColumn.Caption = "Rake";
			this.rakeGridColumn.ColumnEdit = this.rakeRepositoryItemTextEdit;
			this.rakeGridColumn.Name = "rakeGridColumn";
			this.rakeGridColumn.Visible = true;
			this.rakeGridColumn.VisibleIndex = 1;
			// 
			// rakeRepositoryItemTextEdit
			// 
			this.rakeRepositoryItemTextEdit.AutoHeight = false;
			this.rakeRepositoryItemTextEdit.Name = "rakeRepositoryItemTextEdit";
			// 
			// perPotGridColumn
			// 
			this.perPotGridColumn.Caption = "Per Pot";
			this.perPotGridColumn.ColumnEdit = this.moneyRepositoryItemTextEdit;
			this.perPotGridColumn.Name = "perPotGridColumn";
			this.perPotGridColumn.Visible = true;
			this.perPotGridColumn.VisibleIndex = 2;
			// 
			// moneyRepositoryItemTextEdit
			// 
			this.moneyRepositoryItemTextEdit.AutoHeight = false;
			this.moneyRepositoryItemTextEdit.Name = "moneyRepositoryItemTextEdit";
			// 
			// maxRakegridColumn
			// 
			this.maxRakegridColumn.Caption = "Max Rake";
			this.maxRakegridColumn.ColumnEdit = this.moneyRepositoryItemTextEdit;
			this.maxRakegridColumn.Name = "maxRakegridColumn";
			this.maxRakegridColumn.Visible = true;
			this.maxRakegridColumn.VisibleIndex = 3;
			// 
			// saveButton
			// 
			this.saveButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.saveButton.Location = new System.Drawing.Point(373, 344);
			this.saveButton.Name = "saveButton";
			this.saveButton.Size = new System.Drawing.Size(75, 23);
			this.saveButton.TabIndex = 5;
			this.saveButton.Text = "Save";
			this.saveButton.Click += new EventHandler(this.saveButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.cancelButton.Location = new System.Drawing.Point(454, 344);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 6;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
			// 
			// RakeStructureForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(541, 379);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.saveButton);
			this.Controls.Add(this.groupControl);
			this.Controls.Add(this.nameEdit);
			this.Controls.Add(this.nameLabel);
			this.Controls.Add(this.numberButton);
			this.MinimumSize = new System.Drawing.Size(387, 190);
			this.Name = "RakeStructureForm";
			this.ShowIcon = false;
			this.SizeGripStyle = SizeGripStyle.Show;
			this.Text = "RakeStructureForm";
			this.Load += new System.EventHandler(this.RakeStructureForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.nameEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl)).EndInit();
			this.groupControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rakeSettingsView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rakeRepositoryItemTextEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.moneyRepositoryItemTextEdit)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.ComponentModel.IContainer components;
		private SimpleButton numberButton;
		private LabelControl nameLabel;
		private TextEdit nameEdit;
		private GroupControl groupControl;
		private SimpleButton saveButton;
		private SimpleButton cancelButton;
		private DevExpress.XtraGrid.GridControl gridControl;
		private DevExpress.XtraGrid.Views.Grid.GridView rakeSettingsView;
		private DevExpress.XtraGrid.Columns.GridColumn rangeGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn rakeGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn perPotGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn maxRakegridColumn;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit moneyRepositoryItemTextEdit;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit rakeRepositoryItemTextEdit;
	}
}
