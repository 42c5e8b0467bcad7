/*
 * Code-behind for the wizard block filter control; it only calls InitializeComponent to load the
 * XAML layout.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.Wizard.View
{
    /// <summary>
    /// Interaction logic for QuickSeatWizardBlockFilterView.xaml
    /// </summary>
    public partial class QuickSeatWizardBlockFilterView : UserControl
    {
        public QuickSeatWizardBlockFilterView()
        {
            InitializeComponent();
        }
    }
}
