/*
 * Builds and opens the payout details window for one level. The view model, the window and the
 * repository are all wired to the same server, and the window is shown before its data is
 * requested.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.PlayerLevels.Details.View;
using System;
using System.Windows;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.PlayerLevels.Details
{
   internal class PlayerLevelPayoutDetailsActionLogic
   {
      private readonly IFormatProvider formatProvider;
      private readonly CompPointsLevelsRepository compPointsLevelsRepository;

      public PlayerLevelPayoutDetailsActionLogic(IServer server)
      {
         // The format provider is taken from the session cache for this server, so numbers and
         // dates follow that server's settings.
         formatProvider = SessionDataCache.Instance[server].ServerFormatProvider;
         compPointsLevelsRepository = new CompPointsLevelsRepository(server);
      }

      public void Call(string name, BLBaseGUID levelId)
      {
         PlayerLevelPayoutDetailsViewModel viewModel =
            new PlayerLevelPayoutDetailsViewModel(compPointsLevelsRepository, formatProvider);
         PlayerLevelPayoutDetailsWindow wndPayoutDetails =
            new PlayerLevelPayoutDetailsWindow(viewModel);
         // Show is called before Load, so the window appears at once. Load then starts a
         // fire-and-forget request, and the view model fills the window when the data arrives.
         wndPayoutDetails.Show();

         viewModel.Load(name, levelId);
      }
   }
}
