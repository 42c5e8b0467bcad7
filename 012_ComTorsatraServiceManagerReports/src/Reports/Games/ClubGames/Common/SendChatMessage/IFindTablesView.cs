/*
 * View contract for finding tournament tables: it combines the multi-object find view for
 * BLFoundTournamentTable with the general find view and adds a write-only selected list.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Multi;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.SendChatMessage
{
    internal interface IFindTablesView
        : IFindMultiObjectsView<BLFoundTournamentTable>,
            IFindObjectView
    {
        IReadOnlyList<BLFoundTournamentTable> Selected { set; }
    }
}
