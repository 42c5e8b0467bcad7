/*
 * Turns a hands link on a poker tournament table into navigation by finding the hands-history node
 * for the table's server, narrowing its filter to that tournament and table, and opening it.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PokerWindfallExplorer;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Nodes;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Controllers.LinksManagers
{
    internal class BLPokerWindfallControllerLinksManager : BLBaseControllerLinksManager
    {
        public BLPokerWindfallControllerLinksManager(BLPokerWindfallController controller) : base(controller)
        {
        }

        public override void Goto(IReadOnlyList<BLBase> objects, string linkKey)
        {
            // Other link keys are ignored.
            if (linkKey == "HANDS_LINK")
            {
                // Only the first selected object is used, read as a tournament table.
                BLBasePokerTournamentTable table = CollectionUtils.GetFirstElement<BLBasePokerTournamentTable>(objects);

                BLReportNode tournamentInfoNode = controller.GetNodeById(typeof(PokerWindfallHandsHistoryDescriptor), table.Server);

                // Without a hands-history node for this server there is nowhere to go, so the link
                // does nothing.
                if (tournamentInfoNode == null) 
                    return;

                BLPokerHandFilter filter = (BLPokerHandFilter)tournamentInfoNode.Filter;
                filter.TournamentId = table.TournamentId;
                // The table's Guid serves as the filter's table id.
                filter.TableId = table.Guid;

                // The node opens with the narrowed filter.
                controller.DoGoTo(tournamentInfoNode, filter);

            }

        }
    }
}
