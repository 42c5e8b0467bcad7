/*
 * Code-behind for the grouped single-select drop-down that keeps focus and selection on leaf rows.
 * Focus changes are cancelled in read-only mode, for a null target or for a group row. Mouse-ups
 * on group rows or expand buttons are marked handled, while a click on a leaf closes the lookup
 * popup.
 */
using Com.Torsatra.ServiceManager.UIComponents.WPF.Selectors;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Grid.TreeList;
using DevExpress.Xpf.Editors;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedSingleSelectorControl
{
	/// <summary>
	/// Interaction logic for GroupedSingleSelectView.xaml
	/// </summary>
	public partial class GroupedSingleSelectView : UserControl
	{
		public static readonly DependencyProperty IsReadOnlyModeProperty =
			DependencyProperty.Register(nameof(IsReadOnlyMode), typeof(bool), typeof(GroupedSingleSelectView));

		public GroupedSingleSelectView()
		{
			InitializeComponent();
		}

		public bool IsReadOnlyMode
		{
			get { return (bool)GetValue(IsReadOnlyModeProperty); }
			set { SetValue(IsReadOnlyModeProperty, value); }
		}

		private void OnTreeViewFocusedRowChanging(object sender, EditValueChangingEventArgs e)
		{
			if (IsReadOnlyMode)
			{
				e.IsCancel = true;
				return;
			}

			var newValue = e.NewValue;
			if (newValue == null)
			{
				e.IsCancel = true;
				return;
			}

			if (newValue.GetType().GetGenericTypeDefinition() == typeof(GroupTreeItemViewModel<>))
			{
				e.IsCancel = true;
			}
		}

		private void OnTreeViewMouseUp(object sender, MouseButtonEventArgs e)
		{
			var treeView = (CustomTreeListView)sender;
			var hitInfo = treeView.CalcHitInfo(((DependencyObject)e.OriginalSource));
			var node = treeView.GetNodeByRowHandle(hitInfo.RowHandle);
			if (node == null)
			{
				return;
			}
			
			// Group clicks skip ClosePopup and are marked handled, so the popup stays open.
			if (node.Content.GetType().GetGenericTypeDefinition() == typeof(GroupTreeItemViewModel<>))
			{
				e.Handled = true;
			}
			else
			{
				LookUpEditControl.ClosePopup();
			}

			// Clicks on the expand button are marked handled as well.
			if (hitInfo.InNodeExpandButton)
			{
				e.Handled = true;
			}
		}

	}
}
