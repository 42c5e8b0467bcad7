/*
 * Code-behind for the game filter item control; its constructor only loads the XAML-defined
 * content through InitializeComponent and adds no logic of its own.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.Wizard.View.Games
{
    /// <summary>
    /// Interaction logic for GameFilterItemView.xaml
    /// </summary>
    public partial class GameFilterItemView : UserControl
    {
        public GameFilterItemView()
        {
            InitializeComponent();
        }
    }
}
