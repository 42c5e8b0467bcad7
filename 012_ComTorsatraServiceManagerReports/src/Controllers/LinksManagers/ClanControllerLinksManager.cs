/*
 * Routes clan explorer links. One link opens the clan member report. The other opens poker hand
 * history for a clan game session or a clan table, chosen by the type of the first selected row.
 * The hand history paths find the node for the row's server, set one id on the poker hand filter
 * and navigate; a missing node stops them. Unknown keys do nothing.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ClanExplorer;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.PokerGameSessions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.GameSessions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Tables.History;
using Com.Torsatra.ServiceManager.Helpers;

namespace Com.Torsatra.ServiceManager.Reports.Controllers.LinksManagers
{
   /// <summary>
   // Summary description for ClanControllerLinksManager.
   /// </summary>
   internal class ClanControllerLinksManager : BLBaseControllerLinksManager
   {
      #region Constructor(s)

      /// <summary>
      /// Accepts any BLControllerBaseSM, not a single controller type.
      /// </summary>
      public ClanControllerLinksManager(BLControllerBaseSM controller)
         : base(controller)
      {
      }
      #endregion

      #region BLBaseControllerLinksManager Members

      public override void Goto(IReadOnlyList<BLBase> objects, string linkKey)
      {
         switch (linkKey)
         {
            case "CLANS_MEMBERS_LIST_LINK":
               this.GoToClanMembers(objects);
               break;
            case "Hands":
               this.GoToHandHistory(objects);
               break;
         }
      }

      private void GoToClanMembers(IReadOnlyList<BLBase> objectList)
      {
         // Only the row's Server is read; the member report opens with its node's filter as it
         // stands.
         var clanMember = objectList.First();
         // The node comes from the base class's GetNode here, not from controller.GetNodeById as
         // in the other handlers.
         var node = this.GetNode(typeof(MemberClanDescriptor), clanMember.Server);
         controller.DoGoTo(node, node.Filter);
      }

      private void GoToHandHistory(IReadOnlyList<BLBase> objectsList)
      {
         var row = objectsList.First();
         // Session rows are tested first. A row that is neither a clan session nor a clan table
         // row leaves the method without navigating.
         if (row is ClanGameSessionReport session)
         {
            GoToSessionHandHistory(session);
         }
         else if (row is ClanTablesHistoryReport table)
         {
            GoToTableHandHistory(table);
         }
      }

      /// <summary>
      /// Takes the PokerGameSessionReport type, which ClanGameSessionReport must derive from for
      /// the call above to compile.
      /// </summary>
      private void GoToSessionHandHistory(PokerGameSessionReport session)
      {
         var reportNode = controller.GetNodeById(typeof(ClanGameSessionHandHistoryDescriptor), session.Server);
         if (reportNode == null)
            return;

         var filter = (BLPokerHandFilter)reportNode.Filter;
         // The session's Guid is wrapped in a new BLBaseGUID and set as the filter's
         // GameSessionId.
         filter.GameSessionId = new BLBaseGUID(session.Guid);
         controller.DoGoTo(reportNode, filter);
      }

      private void GoToTableHandHistory(ClanTablesHistoryReport table)
      {
         var reportNode = controller.GetNodeById(typeof(ClanTableHandHistoryDescriptor), table.Server);

         if (reportNode == null)
            return;

         var filter = (BLPokerHandFilter)reportNode.Filter;
         // The table row's Guid is wrapped as TableId, so the same filter type is narrowed by
         // table instead of by session.
         filter.TableId = new BLBaseGUID(table.Guid);
         controller.DoGoTo(reportNode, filter);
      }

      #endregion
   }

}
