/*
 * Window that shows the avatar usage statistics view model, which is passed to the base window
 * constructor.
 */
using System.Windows;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Statistics;
using DevExpress.Xpf.Grid;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Statistics.View
{
    /// <summary>
    /// Логика взаимодействия для AvatarsUsageStatsWindow.xaml
    /// </summary>
    internal partial class AvatarsUsageStatsWindow : BaseWindow
    {
        public AvatarsUsageStatsWindow(AvatarsUsageStatsViewModel viewModel) : base(viewModel)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Refits column widths each time the grid's items source changes. The casts require the
        /// sender to be a GridControl whose View is a TableView.
        /// </summary>
        private void GridControl_OnItemsSourceChanged(object sender, ItemsSourceChangedEventArgs e)
        {
            ((TableView)((GridControl)sender).View).BestFitColumns();
        }
    }
}
