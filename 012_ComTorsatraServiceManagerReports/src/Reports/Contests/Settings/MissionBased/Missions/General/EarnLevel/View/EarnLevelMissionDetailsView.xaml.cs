/*
 * Code-behind for the earn-level mission details control; it only calls InitializeComponent.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.General.EarnLevel.View
{
    public partial class EarnLevelMissionDetailsView : UserControl
    {
        public EarnLevelMissionDetailsView()
        {
            InitializeComponent();
        }
    }
}
