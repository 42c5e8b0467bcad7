/*
 * Code-behind for a WPF user control whose constructor only loads its XAML layout.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.General.View
{
    public partial class GeneralAccessRulesView : UserControl
    {
        public GeneralAccessRulesView()
        {
            InitializeComponent();
        }
    }
}
