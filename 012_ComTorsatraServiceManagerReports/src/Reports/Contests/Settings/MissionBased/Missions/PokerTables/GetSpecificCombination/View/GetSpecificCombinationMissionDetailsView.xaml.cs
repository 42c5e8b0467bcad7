/*
 * Code-behind for the get-specific-combination mission details control. The constructor only loads
 * its XAML.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.GetSpecificCombination.View
{
   public partial class GetSpecificCombinationMissionDetailsView : UserControl
   {
      public GetSpecificCombinationMissionDetailsView()
      {
         InitializeComponent();
      }
   }
}
