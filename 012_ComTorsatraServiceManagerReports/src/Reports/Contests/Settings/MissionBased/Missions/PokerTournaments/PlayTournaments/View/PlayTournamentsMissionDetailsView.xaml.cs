/*
 * Code-behind for the play-tournaments mission details control; its constructor only builds the
 * XAML-defined content through InitializeComponent.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTournaments.PlayTournaments.View;
using System.Windows.Controls;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTournaments.PlayTournaments.View
{
    public partial class PlayTournamentsMissionDetailsView : UserControl
    {
        public PlayTournamentsMissionDetailsView()
        {
            InitializeComponent();
        }
    }
}
