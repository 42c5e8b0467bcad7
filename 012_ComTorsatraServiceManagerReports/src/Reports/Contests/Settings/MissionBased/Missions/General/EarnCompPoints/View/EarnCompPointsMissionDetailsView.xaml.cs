/*
 * Code-behind for the earn-comp-points mission details control; it only loads the XAML-defined
 * content through InitializeComponent.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.General.EarnCompPoints.View
{
    /// <summary>
    /// Interaction logic for EarnCompPointsMissionDetailsView.xaml
    /// </summary>
    public partial class EarnCompPointsMissionDetailsView : UserControl
    {
        public EarnCompPointsMissionDetailsView()
        {
            InitializeComponent();
        }
    }
}
