using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusRewards.Unseal.View
{
    /// <summary>
    /// Окно для ручной активации бонусов "Бонус за случайный приз".
    /// </summary>
    internal partial class UnsealRandomPrizeWindow : BaseWindow
    {
        /// <summary>
        /// Binds the window to the view model through the base window constructor before the XAML
        /// layout is loaded.
        /// </summary>
        public UnsealRandomPrizeWindow(UnsealRandomPrizeViewModel viewModel) : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
