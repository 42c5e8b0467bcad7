/*
 * Opens detailed hand history for a selected rummy table row, limited to the date period of the
 * table report's current filter.
 */
using System;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.TablesHistory;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.HandsHistory;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.TablesHistory
{
    /// <summary>
    /// Viewing detailed hand history from Rummy Table Action.
    /// </summary>
    class ViewDetailedHandHistoryForRummyTableAction : BaseViewDetailedHandHistoryAction
    {
        #region Overrided methods
        /// <summary>
        /// Enabled from the Hands link flag set in BLRummyTable, so a table with no hands or a
        /// wallet without the External flag has this action disabled.
        /// </summary>
        protected override bool CheckState(BLBase selectedObject)
        {
            return ((BLRummyTable)selectedObject).Hands.Showlink;
        }

        /// <summary>
        /// The controller's current filter must be a BLRummyTableFilter. Its DatePeriod goes to the
        /// logic so hands are searched in the same period the table list used.
        /// </summary>
        protected override void Execute(BLBase selectedObject, IController controller)
        {
            BLRummyTableFilter filter = (BLRummyTableFilter)controller.CurrentReportContext.CurrentFilter;
            BLDateTimeRange dateRangePeriod = filter.DatePeriod;

            new ViewDetailedHandHistoryForRummyTableActionLogic((BLRummyTable)selectedObject, dateRangePeriod).Call();
        }
        #endregion Overrided methods
    }
}
