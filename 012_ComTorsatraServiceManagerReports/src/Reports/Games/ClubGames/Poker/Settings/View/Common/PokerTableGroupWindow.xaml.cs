/*
 * Window that hosts PokerTableGroupViewModel. It hands the view model to BaseWindow before the
 * XAML content is built.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common
{
    /// <summary>
    /// Interaction logic for PokerTableGroupWindow.xaml
    /// </summary>
    internal partial class PokerTableGroupWindow : BaseWindow
    {
        public PokerTableGroupWindow(PokerTableGroupViewModel viewModel)
            : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
