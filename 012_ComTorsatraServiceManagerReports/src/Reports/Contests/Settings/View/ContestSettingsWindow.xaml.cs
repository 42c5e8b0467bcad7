/*
 * Window for the contest-setting editor; it hands its ContestSettingsViewModel to the base class
 * and then loads the XAML.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.View
{
    internal partial class ContestSettingsWindow
    {
        public ContestSettingsWindow(ContestSettingsViewModel viewModel) : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
