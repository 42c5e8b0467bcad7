/*
 * Code-behind for the quick seat block view; the constructor only loads the XAML-defined content.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.View
{
    public partial class QuickSeatBlockView : UserControl
    {
        public QuickSeatBlockView()
        {
            InitializeComponent();
        }
    }
}
