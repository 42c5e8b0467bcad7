/*
 * Code-behind for the tab management window, bound to a ManageCasinoTabViewModel through the base
 * window.
 */
using System.Windows;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.CasinoGamesAppearance.View
{
    public partial class ManageCasinoTabWindow : BaseWindow
    {
        internal ManageCasinoTabWindow(ManageCasinoTabViewModel viewModel) : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
