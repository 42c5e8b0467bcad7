/*
 * Window for the Windfall poker tournament settings. It passes the view model to the
 * ScreenHeightWindow base, then loads the content defined in XAML.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.ViewModels;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Xpf.LayoutControl;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Views
{
    /// <summary>
    /// Lógica de interacción para PokerWindfallSettingsWindow.xaml
    /// </summary>
    internal partial class PokerWindfallSettingsWindow : ScreenHeightWindow
    {
        public PokerWindfallSettingsWindow(PokerWindfallSettingsViewModel viewModel) : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
