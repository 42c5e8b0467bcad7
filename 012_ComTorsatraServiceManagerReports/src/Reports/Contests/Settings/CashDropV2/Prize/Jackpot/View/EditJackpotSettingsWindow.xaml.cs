/*
 * Window that hosts the jackpot settings editor; it passes the view model to the base window and
 * loads its layout from XAML.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDropV2.Prize.Jackpot.View
{
    internal partial class EditJackpotSettingsWindow : BaseWindow
    {
        public EditJackpotSettingsWindow(EditJackpotSettingsViewModel viewModel)
            : base(viewModel)
        {
            this.InitializeComponent();
        }
    }
}
