/*
 * Code-behind for the enter-lobby mission details control; it only calls InitializeComponent.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.General.EnterLobby.View
{
    public partial class EnterLobbyMissionDetailsView : UserControl
    {
        public EnterLobbyMissionDetailsView()
        {
            InitializeComponent();
        }
    }
}
