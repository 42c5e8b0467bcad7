/*
 * Code-behind for the exchange dialog. It passes the view model to BaseWindow and loads the XAML
 * layout.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.GameBonus.ExchangeGameBonus
{
    /// <summary>
    /// Логика взаимодействия для ExchangeGameBonusWindow.xaml.
    /// </summary>
    public partial class ExchangeGameBonusWindow : BaseWindow
    {
        internal ExchangeGameBonusWindow(ExchangeGameBonusViewModel viewModel) : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
