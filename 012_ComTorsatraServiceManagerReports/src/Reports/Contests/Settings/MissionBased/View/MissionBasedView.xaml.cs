/*
 * Code-behind for the mission-based settings view. Its constructor only loads the XAML-defined
 * layout.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.View
{
    /// <summary>
    /// Interaction logic for MissionBasedView.xaml
    /// </summary>
    partial class MissionBasedView : UserControl
    {
        public MissionBasedView()
        {
            InitializeComponent();
        }
    }
}
