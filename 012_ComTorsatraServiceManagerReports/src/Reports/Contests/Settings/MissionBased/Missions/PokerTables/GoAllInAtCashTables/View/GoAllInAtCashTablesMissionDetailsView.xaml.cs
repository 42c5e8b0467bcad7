/*
 * Code-behind for the go-all-in mission details control. The constructor only loads its XAML.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.GoAllInAtCashTables.View
{
   public partial class GoAllInAtCashTablesMissionDetailsView : UserControl
   {
      public GoAllInAtCashTablesMissionDetailsView()
      {
         InitializeComponent();
      }
   }
}
