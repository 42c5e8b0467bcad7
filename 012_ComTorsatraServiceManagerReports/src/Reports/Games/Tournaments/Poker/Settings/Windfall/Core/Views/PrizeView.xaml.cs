using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Views
{
    /// <summary>
    /// Lógica de interacción para PrizeView.xaml
    /// </summary>
    public partial class PrizeView : UserControl
    {
        /// <summary>
        /// Builds the prize section of the windfall settings screen from its XAML.
        /// </summary>
        public PrizeView()
        {
            InitializeComponent();
        }
    }
}
