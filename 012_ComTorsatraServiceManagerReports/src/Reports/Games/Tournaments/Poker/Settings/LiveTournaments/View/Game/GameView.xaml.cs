/*
 * Code-behind for the game user control; its constructor loads the control's XAML markup.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments.View.Game
{
    public partial class GameView : UserControl
    {
        public GameView()
        {
            InitializeComponent();
        }
    }
}
