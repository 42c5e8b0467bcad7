/*
 * Shows a table of rows in a DevExpress grid, with each public method running its grid work in a
 * delegate passed to Invoke. LoadData rebuilds the grid's columns and a fresh DataTable from the
 * given table. Clear unbinds the data and drops the columns. AllignGridSize enlarges another
 * control by this control's height.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.UploadCSVFile
{
	/// <summary>
	/// Shows the validated CSV lines in a read-only grid, one column per table column.
	/// </summary>
	public class ResultsControl : BaseInvokeControl
	{
		private IContainer components;
		private GridControl gridControl;
		private GridView gridView;

		public ResultsControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Replaces the grid's columns and rows with those of the table.
		/// </summary>
		public void LoadData(GridDataTable table)
		{
			Invoke(new MethodInvoker(
				delegate
				{
					var dataTable = new DataTable();
					// Old columns are removed first, so a second load does not keep the previous
					// table's columns next to the new ones.
					gridView.Columns.Clear();
					foreach (var column in table.Columns)
					{
						// Every column is typed object, so rows with mixed value types load
						// without conversion.
						dataTable.Columns.Add(column, typeof(object));
						gridView.Columns.AddField(column).Visible = true;
					}

					foreach (var row in table.Rows)
					{
						dataTable.Rows.Add(row);
					}

					// The data source is set only after all columns and rows exist, so the grid
					// binds to the complete table.
					gridControl.DataSource = dataTable;
				}));
		}

		public void Clear()
		{
			Invoke(new MethodInvoker(
				delegate
				{
					gridControl.DataSource = null;
					gridView.Columns.Clear();
				}));
		}

		public void AllignGridSize(Control control)
		{
			Invoke(new MethodInvoker(
				delegate
				{
					// The given control grows by this control's full height, so it gains room to
					// host the grid.
					control.Height += this.Height;
				}));
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			gridControl = new GridControl();
			gridView = new GridView();
			((ISupportInitialize)gridControl).BeginInit();
			SuspendLayout();
			gridControl.Dock = DockStyle.Fill;
			gridControl.MainView = gridView;
			gridControl.Name = "gridControl";
			gridControl.TabIndex = 0;
			gridView.GridControl = gridControl;
			gridView.Name = "gridView";
			gridView.OptionsView.ShowGroupPanel = false;
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(gridControl);
			MinimumSize = new System.Drawing.Size(382, 200);
			Name = "ResultsControl";
			Size = new System.Drawing.Size(382, 200);
			((ISupportInitialize)gridControl).EndInit();
			ResumeLayout(false);
		}
	}
}
