/*
 * Search popup view for tournament tables with one Name column. Setting Selected puts the chosen
 * tables into the mask as a comma-separated list.
 */
using System.Collections.Generic;
using DevExpress.XtraEditors;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Multi;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.SendChatMessage
{
    internal class FindTablesView : FindMultiObjectView<BLFoundTournamentTable>, IFindTablesView
    {
        public FindTablesView(PopupContainerEdit popupContainerEdit) : base(popupContainerEdit)
        {
            AddColumn("Name");
        }

        public IReadOnlyList<BLFoundTournamentTable> Selected
        {
            // string.Join throws ArgumentNullException if given a null list.
            set { Mask = string.Join(", ", value); }
        }
    }
}
