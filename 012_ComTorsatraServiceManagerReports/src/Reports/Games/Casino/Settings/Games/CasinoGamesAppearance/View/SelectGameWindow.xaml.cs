/*
 * Code-behind for the game selection dialog, bound to a SelectGameViewModel through the base
 * window.
 */
using System.Windows;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.CasinoGamesAppearance.View
{
    public partial class SelectGameWindow : BaseWindow
    {
        internal SelectGameWindow(SelectGameViewModel viewModel) : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
