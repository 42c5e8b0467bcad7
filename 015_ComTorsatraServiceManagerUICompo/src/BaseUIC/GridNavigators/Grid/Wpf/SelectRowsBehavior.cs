/*
 * Keeps a grid's selection across reloads of its items. Selection events record the selected row
 * handles into a list. When the items source changes, the behavior reselects those handles, or the
 * first row when nothing was recorded. In merge mode only the selected-item event records and only
 * the first saved handle is reselected. Otherwise the selection event records and every saved
 * handle that is still valid is reselected. The view model is read from the grid's DataContext
 * each time and must be a ReportGridViewModel.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DevExpress.Data;
using DevExpress.Xpf.Grid;
using DevExpress.Mvvm.UI.Interactivity;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf {
	public class SelectRowsBehavior : Behavior<GridControl> {
		/// <summary>
		/// Row handles, not row objects, are stored, so after a reload they select whichever rows
		/// now have those handles.
		/// </summary>
		private readonly List<int> selectedRowHandles;

		public SelectRowsBehavior() {
			selectedRowHandles = new List<int>();
		}

		protected override void OnAttached() {
			base.OnAttached();
			GridControl.ItemsSourceChanged += OnItemsSourceChanged;
			GridControl.SelectionChanged += OnSelectionChanged;
			GridControl.SelectedItemChanged += OnSelectedItemChanged;
		}
		
		protected override void OnDetaching() {
			base.OnDetaching();
			GridControl.ItemsSourceChanged -= OnItemsSourceChanged;
			GridControl.SelectionChanged -= OnSelectionChanged;
			GridControl.SelectedItemChanged -= OnSelectedItemChanged;
		}

		private void OnItemsSourceChanged(object sender, ItemsSourceChangedEventArgs e) {
			// Empty sources and simple grids keep whatever selection the grid itself gives them.
			if (ViewModel.Rows == null || !ViewModel.Rows.Any()) {
				return;
			}
			if (ViewModel.IsSimple) {
				return;
			}
			if (!selectedRowHandles.Any()) {
				SelectFirstItem();
				return;
			}
			if (ViewModel.AllowMerge) {
				SelectItem(selectedRowHandles.First());
			} else {
				SelectItems(selectedRowHandles);
			}
		}

		private void SelectItem(int rowHandle) {
			if (!GridControl.IsValidRowHandle(rowHandle)) {
				return;
			}
			GridControl.BeginSelection();
			GridControl.SelectedItem = GridControl.GetRow(rowHandle);
			GridControl.EndSelection();
		}

		private void SelectFirstItem() {
			SelectItem(0);
		}

		private void SelectItems(IReadOnlyList<int> rowHandles) {
			List<object> objects = selectedRowHandles.Where(GridControl.IsValidRowHandle).Select(GridControl.GetRow).ToList();
			if (objects.Any()) {
				GridControl.BeginSelection();
				GridControl.SelectedItems = objects;
				GridControl.EndSelection();
			} else {
				SelectFirstItem();
			}
		}

		private void SaveSelectRowHandles() {
			// An empty selection is never saved, so the last non-empty selection survives a
			// cleared selection and is restored on the next reload.
			int[] selectedRowHandles = GridControl.GetSelectedRowHandles();
			if (selectedRowHandles == null) {
				return;
			}
			if (!selectedRowHandles.Any()) {
				return;
			}
			this.selectedRowHandles.Clear();
			foreach (int handle in selectedRowHandles) {
				this.selectedRowHandles.Add(handle);
			}
		}

		private void OnSelectionChanged(object sender, GridSelectionChangedEventArgs e) {
			if (ViewModel.AllowMerge) {
				return;
			}
			SaveSelectRowHandles();
		}

		private void OnSelectedItemChanged(object sender, SelectedItemChangedEventArgs e) {
			if (!ViewModel.AllowMerge) {
				return;
			}
			SaveSelectRowHandles();
		}

		private GridControl GridControl => AssociatedObject;
		private ReportGridViewModel ViewModel => (ReportGridViewModel) GridControl.DataContext;
	}
}
