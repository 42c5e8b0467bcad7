/*
 * Adds a "Level benefit details" action for a selected player level. The action opens the payout
 * details window for that level.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.PlayerLevels.Details.View;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.PlayerLevels.Details
{
   public class PlayerLevelPayoutDetailsAction : SingleSelectionAction
   {
      protected override string Permission => "Level benefit details";

      public override string GetCaption()
      {
         return "Level benefit details";
      }

      /// <summary>
      /// The action is enabled only when the base check passes and the level is neither manual nor
      /// default. Both kinds are excluded by this check.
      /// </summary>
      protected override bool CheckState(BLBase selectedObject)
      {
         if (!base.CheckState(selectedObject))
         {
            return false;
         }

         // The cast assumes the selection is a BLCompPointsLevelsReport. Any other selected type
         // throws InvalidCastException here.
         BLCompPointsLevelsReport levelObject = (BLCompPointsLevelsReport)selectedObject;
         return !levelObject.Manual && !levelObject.Default;
      }

      protected override void Execute(BLBase selectedObject)
      {
         BLCompPointsLevelsReport promoObject = (BLCompPointsLevelsReport)selectedObject;
         // The level name becomes the window's heading, and the level Guid becomes the id for the
         // payout request.
         new PlayerLevelPayoutDetailsActionLogic(promoObject.Server)
            .Call(promoObject.Name, promoObject.Guid);
      }
   }
}
