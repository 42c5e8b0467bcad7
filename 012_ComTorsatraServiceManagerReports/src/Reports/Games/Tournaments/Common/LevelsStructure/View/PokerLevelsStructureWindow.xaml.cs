/*
 * Builds the XAML content of the window for level structures and hands the shared multi-type view
 * model to the base window.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure.View
{
    /// <summary>
    /// Interaction logic for PokerLevelsStructureWindow.xaml
    /// </summary>
    internal partial class PokerLevelsStructureWindow : BaseWindow
    {
        public PokerLevelsStructureWindow(PokerLevelsStructuresViewModel viewModel) : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
