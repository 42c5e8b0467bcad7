/*
 * Code-behind for the BluffAtCashTables mission details control; its constructor only loads the
 * control's XAML layout.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.BluffAtCashTables.View
{
    /// <summary>
    /// Interaction logic for BluffAtCashTablesMissionDetailsView.xaml
    /// </summary>
    public partial class BluffAtCashTablesMissionDetailsView : UserControl
    {
        #region Constructor
        public BluffAtCashTablesMissionDetailsView()
        {
            InitializeComponent();
        }
        #endregion
    }
}
