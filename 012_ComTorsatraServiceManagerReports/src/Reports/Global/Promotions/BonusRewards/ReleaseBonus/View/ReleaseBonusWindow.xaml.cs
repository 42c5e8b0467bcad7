/*
 * Code-behind for the release dialog: it hands the view model to BaseWindow and then loads the
 * XAML with InitializeComponent.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusRewards.ReleaseBonus.View
{
    /// <summary>
    /// Interaction logic for ReleaseBonusWindow.xaml
    /// </summary>
    public partial class ReleaseBonusWindow : BaseWindow
    {
        /// <summary>
        /// Internal because ReleaseBonusViewModel is internal and a public constructor cannot
        /// expose it.
        /// </summary>
        internal ReleaseBonusWindow(ReleaseBonusViewModel viewModel)
            : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
