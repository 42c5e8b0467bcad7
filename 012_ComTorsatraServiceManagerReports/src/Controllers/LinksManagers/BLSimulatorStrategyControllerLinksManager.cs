/*
 * Turns a link clicked on a simulator-strategy report row into navigation to a related report. The
 * link key picks a handler. The handler reads the first selected row, looks up the target report
 * node for that row's server, narrows the node's filter to the row and asks the controller to open
 * it. If no node is found, the navigation ends quietly.
 */
using System.Collections.Generic;
using System.Linq;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.TablesHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.GameSessions;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RoundsList;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.SimulatorStrategyExplorer.CasinoGames;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.SimulatorStrategyExplorer.PokerGames;


namespace Com.Torsatra.ServiceManager.Reports.Controllers.LinksManagers
{
   /// <summary>
   /// Summary description for BLSimulatorStrategyControllerLinksManager.
   /// </summary>
   internal class BLSimulatorStrategyControllerLinksManager : BLBaseControllerLinksManager
   {
      /// <summary>
      /// The controller goes to the base class, and the handlers below use it as controller.
      /// </summary>
      public BLSimulatorStrategyControllerLinksManager(BLSimulatorStrategyController controller)
         : base(controller)
      {
      }

      #region BLBaseControllerLinksManager Members

      public override void Goto(IReadOnlyList<BLBase> objects, string linkKey)
      {
         // Only "Hands" and "Rounds" are handled; any other key shows a warning built from the
         // UNKNOWN_LINK_WARNING resource with the key inserted.
         switch (linkKey)
         {
            case "Hands":
               GoToHands(objects);
               break;

            case "Rounds":
               GoToRounds(objects);
               break;

            default:
               MessageHelper.ShowWarningMessage(string.Format(Resources.UNKNOWN_LINK_WARNING, linkKey));
               break;
         }
      }

      private void GoToHands(IReadOnlyList<BLBase> objectsList)
      {
         // Only the first selected row is used. An empty list makes First throw, and a row that is
         // not a BLStrategyPokerTable fails the cast.
         var stakesPlan = (BLStrategyPokerTable)objectsList.First();
         var reportNode = controller.GetNodeById(typeof(BotPokerHandDescriptor), stakesPlan.Server);
         // With no hand-history node for this server there is nowhere to go, so the method returns
         // without navigating.
         if (reportNode == null)
            return;

         var filter = (BLBotPokerHandFilter)reportNode.Filter;
         // The table row's Guid becomes the hand filter's TableId, so the opened report is
         // narrowed to that table.
         filter.TableId = stakesPlan.Guid;

         controller.DoGoTo(reportNode, filter);
      }

      private void GoToRounds(IReadOnlyList<BLBase> objectsList)
      {
         // As for hands, only the first row is read, and it must be a BLBotSlotMachineSession or
         // the cast throws.
         var report = (BLBotSlotMachineSession)objectsList.First();
         var reportNode = controller.GetNodeById(typeof(GameRoundDescriptor), report.Server);
         if (reportNode == null)
            return;

         var filter = (BLGameRoundFilter)reportNode.Filter;
         // The single session id is wrapped in a BLGUIDList because the round filter's SessionIds
         // takes a list.
         filter.SessionIds = new BLGUIDList(report.GameSessionId);

         controller.DoGoTo(reportNode, filter);
      }

      #endregion
   }
}
