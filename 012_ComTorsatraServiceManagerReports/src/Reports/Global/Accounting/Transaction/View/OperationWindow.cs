/*
 * Builds the operation window in code. A name header and a parameters grid are docked to the top,
 * and a transactions grid takes the rest. All three bind by property name to the view model given
 * to the base window.
 */
using System.Windows.Controls;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.Xpf.Grid;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Accounting.Transaction.View
{
    /// <summary>
    /// Shows the operation of a transaction: its name, its parameters and its transactions.
    /// </summary>
    internal class OperationWindow : BaseWindow
    {
        public OperationWindow(OperationViewModel viewModel) : base(viewModel)
        {
            Title = "Operation";
            var header = new TextBlock();
            // A binding with only a path and no source resolves against the DataContext. The
            // nameof paths stay correct if the view model's properties are renamed.
            header.SetBinding(TextBlock.TextProperty, nameof(OperationViewModel.Name));
            var parametersGrid = new GridControl();
            parametersGrid.SetBinding(DataControlBase.ItemsSourceProperty, nameof(OperationViewModel.Parameters));
            var transactionsGrid = new GridControl();
            transactionsGrid.SetBinding(DataControlBase.ItemsSourceProperty, nameof(OperationViewModel.Transactions));

            // A DockPanel fills its last child with the remaining space by default, so the order
            // of Children.Add decides the layout.
            var panel = new DockPanel();
            DockPanel.SetDock(header, Dock.Top);
            DockPanel.SetDock(parametersGrid, Dock.Top);
            panel.Children.Add(header);
            panel.Children.Add(parametersGrid);
            // The transactions grid is added last with no dock set, so it fills the space below
            // the two top-docked elements.
            panel.Children.Add(transactionsGrid);
            Content = panel;
        }
    }
}
