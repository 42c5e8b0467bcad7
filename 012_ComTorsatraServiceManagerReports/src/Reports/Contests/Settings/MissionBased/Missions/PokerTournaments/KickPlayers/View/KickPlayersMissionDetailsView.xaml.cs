/*
 * Code-behind for the Kick Players mission details view; its constructor only loads the
 * XAML-defined content.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTournaments.KickPlayers.View
{
    using System.Windows.Controls;

    public partial class KickPlayersMissionDetailsView : UserControl
    {
        public KickPlayersMissionDetailsView()
        {
            InitializeComponent();
        }
    }
}
