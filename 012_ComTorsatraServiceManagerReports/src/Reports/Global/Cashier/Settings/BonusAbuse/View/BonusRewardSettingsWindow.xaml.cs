/*
 * Code-behind for the bonus reward settings window. It passes the view model to the BaseWindow
 * constructor before it loads the XAML content.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusAbuse.View
{
    using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusAbuse.ViewModel;
    using UIComponents.BaseUIC;

    internal partial class BonusRewardSettingsWindow : BaseWindow
    {
        public BonusRewardSettingsWindow(BonusRewardSettingsViewModel viewModel)
            : base(viewModel)
        {
            this.InitializeComponent();
        }
    }
}
