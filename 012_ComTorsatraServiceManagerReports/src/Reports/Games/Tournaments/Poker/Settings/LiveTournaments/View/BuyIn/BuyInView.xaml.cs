/*
 * Code-behind for the buy-in user control; its constructor loads the control's XAML markup.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments.View.BuyIn
{
    public partial class BuyInView : UserControl
    {
        public BuyInView()
        {
            InitializeComponent();
        }
    }
}
