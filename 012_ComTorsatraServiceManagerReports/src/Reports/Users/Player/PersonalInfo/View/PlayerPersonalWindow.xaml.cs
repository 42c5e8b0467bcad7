/*
 * Code-behind for the player personal-data window; it hands its view model to the base window and
 * builds the controls defined in XAML.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PersonalInfo.View
{
    /// <summary>
    /// Interaction logic for PlayerPersonalWindow.xaml
    /// </summary>
    public partial class PlayerPersonalWindow : BaseWindow
    {
        public PlayerPersonalWindow(BaseViewModel viewModel) : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
