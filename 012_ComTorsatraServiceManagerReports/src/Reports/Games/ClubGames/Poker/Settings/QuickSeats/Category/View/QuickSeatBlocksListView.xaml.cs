/*
 * Code-behind for the block list control; it only loads its XAML markup.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.View
{
    public partial class QuickSeatBlocksListView : UserControl
    {
        public QuickSeatBlocksListView()
        {
            InitializeComponent();
        }
    }
}
