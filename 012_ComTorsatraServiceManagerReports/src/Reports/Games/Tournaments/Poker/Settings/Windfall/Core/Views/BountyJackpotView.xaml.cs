/*
 * Code-behind for the bounty jackpot view; the constructor only loads the content defined in XAML.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Views
{
    /// <summary>
    /// Lógica de interacción para BountyJackpotView.xaml
    /// </summary>
    public partial class BountyJackpotView : UserControl
    {
        public BountyJackpotView()
        {
            InitializeComponent();
        }
    }
}
