/*
 * WPF window for level payout details. It binds to the view model passed to its constructor.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Details;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.PlayerLevels.Details.View
{
   internal partial class PlayerLevelPayoutDetailsWindow : BaseWindow
   {
      /// <summary>
      /// The base window receives the view model before InitializeComponent runs.
      /// </summary>
      public PlayerLevelPayoutDetailsWindow(PlayerLevelPayoutDetailsViewModel viewModel) : base(viewModel)
      {
         InitializeComponent();
      }
   }
}
