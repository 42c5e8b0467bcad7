/*
 * Attaches to a WPF GridControl and stops clipboard copying when the table view's view model
 * disables copy and export. Setting Handled to true cancels the copy. The event source must be a
 * TableView whose DataContext is a BaseReportGridViewModel, or the casts throw.
 */
using System.Windows;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Base;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Xpf.Grid;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf;

public class CopyingToClipboardBehavior : Behavior<GridControl>
{
    protected override void OnAttached()
    {
        AssociatedObject.CopyingToClipboard += OnCopyingToClipboard;
    }

    protected override void OnDetaching()
    {
        AssociatedObject.CopyingToClipboard -= OnCopyingToClipboard;
    }

    private static void OnCopyingToClipboard(object sender, CopyingToClipboardEventArgs e)
    {
        var viewModel = (BaseReportGridViewModel) ((TableView)e.Source).DataContext;
        e.Handled = !viewModel.EnableCopyAndExportData;
    }
}
