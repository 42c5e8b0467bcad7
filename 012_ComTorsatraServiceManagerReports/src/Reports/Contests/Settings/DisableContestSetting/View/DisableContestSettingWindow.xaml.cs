/*
 * Code-behind for the disable-contest-setting window: it hands the view model to the BaseWindow
 * constructor and loads the XAML.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.DisableContestSetting.View
{
    internal partial class DisableContestSettingWindow : BaseWindow
    {
        public DisableContestSettingWindow(DisableContestSettingViewModel viewModel)
            : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
