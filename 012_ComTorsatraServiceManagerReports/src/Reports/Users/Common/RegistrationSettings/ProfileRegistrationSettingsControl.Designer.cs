using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RegistrationSettings
{
	internal partial class ProfileRegistrationSettingsControl
	{
		private GroupControl regFieldsGroup;

		private GridControl registrationFieldsGrid;

		private GridView gridView;

		private GridColumn gridColumnName;

		private GridColumn registrationGridColumn;

		private GridColumn profileGridColumn;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			regFieldsGroup = new DevExpress.XtraEditors.GroupControl();
			registrationFieldsGrid = new DevExpress.XtraGrid.GridControl();
			gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			gridColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
			registrationGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			profileGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			((System.ComponentModel.ISupportInitialize)regFieldsGroup).BeginInit();
			regFieldsGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)registrationFieldsGrid).BeginInit();
			((System.ComponentModel.ISupportInitialize)gridView).BeginInit();
			base.SuspendLayout();
			regFieldsGroup.Controls.Add(registrationFieldsGrid);
			regFieldsGroup.Dock = System.Windows.Forms.DockStyle.Fill;
			regFieldsGroup.Location = new System.Drawing.Point(0, 0);
			regFieldsGroup.Name = "regFieldsGroup";
			regFieldsGroup.Size = new System.Drawing.Size(369, 381);
			regFieldsGroup.TabIndex = 2;
			regFieldsGroup.Text = "Profile fields";
			registrationFieldsGrid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			registrationFieldsGrid.Location = new System.Drawing.Point(2, 22);
			registrationFieldsGrid.MainView = gridView;
			registrationFieldsGrid.Name = "registrationFieldsGrid";
			registrationFieldsGrid.Size = new System.Drawing.Size(365, 357);
			registrationFieldsGrid.TabIndex = 0;
			registrationFieldsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[1]
			{
				gridView
			});
			gridView.Appearance.FocusedCell.BackColor = System.Drawing.Color.White;
			gridView.Appearance.FocusedCell.Options.UseBackColor = true;
			gridView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(214, 220, 227);
			gridView.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
			gridView.Appearance.FocusedRow.Options.UseBackColor = true;
			gridView.Appearance.FocusedRow.Options.UseForeColor = true;
			gridView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(214, 220, 227);
			gridView.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
			gridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
			gridView.Appearance.HideSelectionRow.Options.UseForeColor = true;
			gridView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(214, 220, 227);
			gridView.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
			gridView.Appearance.SelectedRow.Options.UseBackColor = true;
			gridView.Appearance.SelectedRow.Options.UseForeColor = true;
			gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[3]
			{
				gridColumnName,
				registrationGridColumn,
				profileGridColumn
			});
			gridView.GridControl = registrationFieldsGrid;
			gridView.Name = "gridView";
			gridView.OptionsView.ShowGroupPanel = false;
			gridView.OptionsView.ShowIndicator = false;
			gridView.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(gridView_CustomRowCellEdit);
			gridView.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(gridView_CellValueChanging);
			gridColumnName.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(232, 238, 241);
			gridColumnName.AppearanceCell.Options.UseBackColor = true;
			gridColumnName.Caption = "Field";
			gridColumnName.FieldName = "Name";
			gridColumnName.Name = "gridColumnName";
			gridColumnName.OptionsColumn.AllowEdit = false;
			gridColumnName.OptionsColumn.AllowFocus = false;
			gridColumnName.OptionsColumn.ReadOnly = true;
			gridColumnName.Visible = true;
			gridColumnName.VisibleIndex = 0;
			gridColumnName.Width = 116;
			registrationGridColumn.Caption = "Registration form";
			registrationGridColumn.FieldName = "RegistrationStatus";
			registrationGridColumn.Name = "registrationGridColumn";
			registrationGridColumn.Visible = true;
			registrationGridColumn.VisibleIndex = 1;
			registrationGridColumn.Width = 111;
			profileGridColumn.Caption = "Profile form";
			profileGridColumn.FieldName = "ProfileStatus";
			profileGridColumn.Name = "profileGridColumn";
			profileGridColumn.Visible = true;
			profileGridColumn.VisibleIndex = 2;
			profileGridColumn.Width = 98;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(regFieldsGroup);
			base.Name = "ProfileRegistrationSettingsControl";
			base.Size = new System.Drawing.Size(369, 381);
			((System.ComponentModel.ISupportInitialize)regFieldsGroup).EndInit();
			regFieldsGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)registrationFieldsGrid).EndInit();
			((System.ComponentModel.ISupportInitialize)gridView).EndInit();
			base.ResumeLayout(false);
		}
	}
}
