/*
 * Code-behind for the poker tables filter view; its constructor only loads the XAML-defined
 * content.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.View
{
    using System.Windows.Controls;

    public partial class PokerTablesFilterView : UserControl
    {
        public PokerTablesFilterView()
        {
            InitializeComponent();
        }
    }
}
