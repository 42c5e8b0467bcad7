/*
 * Window shell for the play limit dialog; it passes the view model to the base window and loads
 * its markup.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.PlayLimits.View
{
  /// <summary>
  /// Interaction logic for ManagePlayLimitWindow.xaml
  /// </summary>
  internal partial class ManagePlayLimitWindow : BaseWindow
  {
    public ManagePlayLimitWindow(ManagePlayLimitViewModel viewModel): base(viewModel)
    {
      InitializeComponent();
    }
  }
}
