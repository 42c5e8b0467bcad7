/*
 * Handles the single Sit&Go link, "HANDS_LINK". The first selected tournament table row opens the
 * poker hand history report for its server, filtered to that tournament and table. Other keys are
 * ignored without a message.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.SitNGoExplorer;
using Com.Torsatra.ServiceManager.Helpers;

namespace Com.Torsatra.ServiceManager.Reports.Controllers.LinksManagers
{
   /// <summary>
   // Summary description for BLSitNGoControllerLinksManager.
   /// </summary>
   internal class BLSitNGoControllerLinksManager : BLBaseControllerLinksManager
   {
      #region Constructor(s)

      public BLSitNGoControllerLinksManager(BLSitNGoController controller)
         : base(controller)
      {
      }
      #endregion

      #region BLBaseControllerLinksManager Members

      public override void Goto(IReadOnlyList<BLBase> objects, string linkKey)
      {
         switch (linkKey)
         {
            case "HANDS_LINK":
               // Cast is lazy, so only the first row is checked against
               // BLBasePokerTournamentTable; an empty selection makes First throw.
               var tableSummary = objects.Cast<BLBasePokerTournamentTable>().First();
               var reportNode = controller.GetNodeById(typeof(PokerHandHistoryDescriptor), tableSummary.Server);
               // A server without a hand history node ends the link silently.
               if (reportNode == null)
                  return;

               var filter = (BLPokerHandFilter)reportNode.Filter;
               // Both ids are set together. For example, a row with TournamentId T and Guid G
               // gives a filter with TournamentId T and TableId G.
               filter.TournamentId = tableSummary.TournamentId;
               filter.TableId = tableSummary.Guid;
               controller.DoGoTo(reportNode, filter);
               break;
         }
      }

      #endregion
   }
}
