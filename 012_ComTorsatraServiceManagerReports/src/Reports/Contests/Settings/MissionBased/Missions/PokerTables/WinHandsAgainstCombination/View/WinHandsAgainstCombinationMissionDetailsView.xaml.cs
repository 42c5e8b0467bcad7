/*
 * Code-behind for the Win Hands Against Combination mission details view; its constructor only
 * loads the XAML-defined content.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.WinHandsAgainstCombination.View
{
    using System.Windows.Controls;

    public partial class WinHandsAgainstCombinationMissionDetailsView : UserControl
    {
        public WinHandsAgainstCombinationMissionDetailsView()
        {
            InitializeComponent();
        }
    }
}
