/*
 * Drives the level payout details window. Load sets the heading and starts an async fetch through
 * the repository, and SetData then copies the result into the shared base fields, the player count
 * and the prize rows. IsLoading is raised around the await so the view can show progress. Errors
 * from the fetch are reported through MessageHelper and are not rethrown.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Details;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Details.View;
using System;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.PlayerLevels.Details.View
{
   internal class PlayerLevelPayoutDetailsViewModel : BasePromotionPayoutDetailsViewModel
   {
      private readonly CompPointsLevelsRepository compPointsLevelsRepository;
      /// <summary>
      /// This backing field for PlayersCount starts at 0 and keeps that value until data arrives.
      /// </summary>
      private long playersCount;

      public PlayerLevelPayoutDetailsViewModel(CompPointsLevelsRepository compPointsLevelsRepository,
         IFormatProvider formatProvider)
         : base(formatProvider)
      {
         this.compPointsLevelsRepository = compPointsLevelsRepository;
      }

      public long PlayersCount
      {
         get => playersCount;
         private set => SetPropertyValue(ref playersCount, value);
      }

      /// <summary>
      /// The name is set at once, before the request starts, so the heading shows while the data
      /// loads.
      /// </summary>
      public void Load(string name, BLBaseGUID levelId)
      {
         PromotionName = name;

         LoadAsync(levelId);
      }

      /// <summary>
      /// The method is async void, so no caller can await it or catch its exceptions. Every failure
      /// is therefore handled by the catch block here.
      /// </summary>
      private async void LoadAsync(BLBaseGUID playerLevelId)
      {
         try
         {
            IsLoading = true;
            AsyncCallEventArgs result = await compPointsLevelsRepository.GetPayoutDetails(playerLevelId);
            IsLoading = false;

            // When the call reports that nothing loaded, no data is set and the fields keep their
            // previous values.
            if (result.IsLoaded)
            {
               // Only the first object is used. An empty result makes First throw, and the catch
               // block below reports that error.
               PlayerLevelPayoutDetails payoutDetails = result.Objects.Cast<PlayerLevelPayoutDetails>().First();

               SetData(payoutDetails);
            }
         }
         catch (Exception ex)
         {
            MessageHelper.ProcessError(ex);
         }
      }

      /// <summary>
      /// The base fields are filled first. The cast assumes the argument is a
      /// PlayerLevelPayoutDetails, which LoadAsync always passes.
      /// </summary>
      protected override void SetData(BasePromotionPayoutDetails payoutDetails)
      {
         base.SetData(payoutDetails);
         
         PlayerLevelPayoutDetails playerLevelPayoutDetails = (PlayerLevelPayoutDetails)payoutDetails;
         // A null count from the server becomes 0.
         PlayersCount = playerLevelPayoutDetails.PlayersCount ?? 0;
         PrizeDetailsViewModel.SetData(playerLevelPayoutDetails.PromoBonusCounters);
      }
   }
}
