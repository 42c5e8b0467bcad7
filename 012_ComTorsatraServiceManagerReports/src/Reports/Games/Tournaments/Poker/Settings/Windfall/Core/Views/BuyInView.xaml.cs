using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Views
{
    /// <summary>
    /// Lógica de interacción para BuyInView.xaml
    /// </summary>
    public partial class BuyInView : UserControl
    {
        /// <summary>
        /// Builds the buy-in section of the windfall settings screen from its XAML.
        /// </summary>
        public BuyInView()
        {
            InitializeComponent();
        }
    }
}
