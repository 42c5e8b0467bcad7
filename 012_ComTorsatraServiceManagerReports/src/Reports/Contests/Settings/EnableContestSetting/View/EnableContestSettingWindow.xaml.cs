/*
 * Code-behind for the enable-contest-setting window: it hands the view model to the BaseWindow
 * constructor and loads the XAML.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.EnableContestSetting.View
{
    internal partial class EnableContestSettingWindow : BaseWindow
    {
        public EnableContestSettingWindow(EnableContestSettingViewModel viewModel)
            : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
