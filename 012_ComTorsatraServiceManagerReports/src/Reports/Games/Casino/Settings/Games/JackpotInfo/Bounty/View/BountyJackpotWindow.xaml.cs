/*
 * Code-behind for the bounty jackpot window. One constructor hands the view model to BaseWindow;
 * the parameterless one only loads the XAML.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Bounty.View
{
    /// <summary>
    /// Логика взаимодействия для BountyJackpotWindow.xaml
    /// </summary>
    internal partial class BountyJackpotWindow : BaseWindow
    {
        public BountyJackpotWindow(BountyJackpotViewModel viewModel) : base(viewModel)
        {
            InitializeComponent();
        }

        public BountyJackpotWindow()
        {
            InitializeComponent();
        }
    }
}
