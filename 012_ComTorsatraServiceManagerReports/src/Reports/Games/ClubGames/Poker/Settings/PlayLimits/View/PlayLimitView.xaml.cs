/*
 * Code-behind for the control that shows one play limit; it only loads the markup defined
 * alongside it.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.PlayLimits.View
{
  /// <summary>
  /// Interaction logic for PlayLimitView.xaml
  /// </summary>
  public partial class PlayLimitView : UserControl
  {
    public PlayLimitView()
    {
      InitializeComponent();
    }
  }
}
