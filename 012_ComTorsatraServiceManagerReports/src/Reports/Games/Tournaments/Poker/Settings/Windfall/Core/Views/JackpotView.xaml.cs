using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Views
{
    /// <summary>
    /// Lógica de interacción para JackpotView.xaml
    /// </summary>
    public partial class JackpotView : UserControl
    {
        /// <summary>
        /// Builds the jackpot section of the windfall settings screen from its XAML.
        /// </summary>
        public JackpotView()
        {
            InitializeComponent();
        }
    }
}
