/*
 * Window for the reserve-and-timeout settings; the base constructor receives the view model before
 * InitializeComponent loads the XAML.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.ReserveAndTimeoutSettings.View
{
    /// <summary>
    /// Interaction logic for ReserveAndTimeoutsSettingsWindow.xaml
    /// </summary>
    internal partial class ReserveAndTimeoutsSettingsWindow : BaseWindow
    {
        public ReserveAndTimeoutsSettingsWindow(ReserveAndTimeoutSettingsViewModel viewModel) : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
