/*
 * Code-behind for the blind structure editor control; it only loads its XAML layout.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.BlindStructures.View
{
    public partial class PokerBlindStructureView : UserControl
    {
        public PokerBlindStructureView()
        {
            InitializeComponent();
        }
    }
}
