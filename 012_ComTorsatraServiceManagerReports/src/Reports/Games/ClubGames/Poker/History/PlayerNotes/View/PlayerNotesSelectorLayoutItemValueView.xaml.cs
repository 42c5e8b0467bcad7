/*
 * Code-behind for a WPF user control whose constructor only calls InitializeComponent, which loads
 * the layout and bindings defined in the matching XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.PlayerNotes.View
{
    /// <summary>
    /// Interaction logic for PlayerNotesSelectorLayoutItemValueView.xaml
    /// </summary>
    public partial class PlayerNotesSelectorLayoutItemValueView : UserControl
    {
        public PlayerNotesSelectorLayoutItemValueView()
        {
            InitializeComponent();
        }
    }
}
