/*
 * Code-behind for the play-hands mission details control. The constructor only loads its XAML.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.PlayHands.View
{
   public partial class PlayHandsMissionDetailsView : UserControl
   {
      public PlayHandsMissionDetailsView()
      {
         InitializeComponent();
      }
   }
}
