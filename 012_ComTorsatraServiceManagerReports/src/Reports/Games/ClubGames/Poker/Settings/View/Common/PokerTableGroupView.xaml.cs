/*
 * Code-behind for a WPF user control; its constructor only builds the XAML-defined content via
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common
{
    public partial class PokerTableGroupView : UserControl
    {
        public PokerTableGroupView()
        {
            InitializeComponent();
        }
    }
}
