/*
 * Hosts a MissionViewModel in a window; the base class receives the view model and
 * InitializeComponent loads the XAML layout.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.View
{
    /// <summary>
    /// Interaction logic for MissionWindow.xaml
    /// </summary>
    internal partial class MissionWindow
    {
        public MissionWindow(MissionViewModel missionViewModel)
            : base(missionViewModel)
        {
            InitializeComponent();
        }
    }
}
