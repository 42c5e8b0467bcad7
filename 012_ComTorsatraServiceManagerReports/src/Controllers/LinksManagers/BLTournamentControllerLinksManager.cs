/*
 * Handles the single tournament link, "HANDS_LINK". The first selected tournament table row opens
 * the poker hand history report on that row's server, with the filter preset to the row's
 * tournament and table. Any other key does nothing.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.TournamentExplorer;
using Com.Torsatra.ServiceManager.Helpers;

namespace Com.Torsatra.ServiceManager.Reports.Controllers.LinksManagers
{
   /// <summary>
   // Summary description for BLTournamentControllerLinksManager.
   /// </summary>
   internal class BLTournamentControllerLinksManager : BLBaseControllerLinksManager
   {
      #region Constructor(s)

      public BLTournamentControllerLinksManager(BLTournamentController controller)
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
               // Only the first row is cast and read; an empty list makes First throw, and a row
               // of another type fails the cast.
               var tableSummary = objects.Cast<BLBasePokerTournamentTable>().First();
               var reportNode = controller.GetNodeById(typeof(PokerHandHistoryDescriptor), tableSummary.Server);
               // A missing node for the row's server means the link is dropped without navigating
               // or warning.
               if (reportNode == null)
                  return;

               var filter = (BLPokerHandFilter)reportNode.Filter;
               // The tournament id and the table's own Guid both go into the filter, so hands are
               // narrowed to one table of one tournament.
               filter.TournamentId = tableSummary.TournamentId;
               filter.TableId = tableSummary.Guid;
               controller.DoGoTo(reportNode, filter);
               break;
         }
      }

      #endregion
   }
}
