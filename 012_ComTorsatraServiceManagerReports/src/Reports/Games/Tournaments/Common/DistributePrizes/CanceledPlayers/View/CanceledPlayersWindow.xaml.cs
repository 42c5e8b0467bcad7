/*
 * Hosts the canceled-players grid and handles its copy menu commands. A copier bound to the grid
 * after the XAML is initialized copies the selected rows, a single column or all rows as text.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Grid;
using System.Windows;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.CanceledPlayers.View
{
    /// <summary>
    /// Interaction logic for CanceledPlayersWindow.xaml
    /// </summary>
    internal partial class CanceledPlayersWindow : BaseWindow
    {
        private readonly GridControlCopier copier;

        public CanceledPlayersWindow(CanceledPlayersViewModel viewModel)
            : base(viewModel)
        {
            InitializeComponent();

            // The copier needs the grid created by InitializeComponent, so it must be built after
            // that call.
            copier = new GridControlCopier(GridControl);
        }

        private void OnCopyRowItemClick(object sender, ItemClickEventArgs e)
        {
            copier.CopySelectedRowsText();
        }

        private void OnCopyColumnItemClick(object sender, ItemClickEventArgs e)
        {
            // When the command comes from a column header menu item, the column attached to that
            // menu is copied; from anywhere else the grid's current column is copied.
            if (sender is BarButtonItem item && item.DataContext is GridColumnMenuInfo info)
            {
                copier.CopyColumn(info.Column);
            }
            else
            {
                copier.CopyColumn(GridControl.CurrentColumn);
            }
        }

        private void OnCopyAllItemClick(object sender, ItemClickEventArgs e)
        {
            copier.CopyAllRows();
        }
    }
}
