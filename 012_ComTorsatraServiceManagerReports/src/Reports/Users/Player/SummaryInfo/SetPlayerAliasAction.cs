/*
 * Offers "Set alias" for one selected player summary, and only while that player is enabled. The
 * work is passed to SetAliasActionLogic.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo {
   internal class SetPlayerAliasAction : SingleSelectionAction {
      protected override string Permission => "Set player alias (Player Explorer)";

      public override string GetCaption() => "Set alias";

      protected override bool CheckState(BLBase selectedObject) {
         return ((BLPlayerSummaryInfo)selectedObject).IsPlayerEnabled();
      }

      protected override void Execute(BLBase selectedObject) {
         // The single selection is wrapped in an array because SetAliasActionLogic works on lists.
         new SetAliasActionLogic().Call(new[] { selectedObject }, selectedObject.Server);
      }
   }
}
