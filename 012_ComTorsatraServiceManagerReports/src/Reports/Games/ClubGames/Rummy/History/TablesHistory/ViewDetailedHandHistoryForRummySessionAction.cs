/*
 * Opens detailed hand history for a selected player rummy session row by handing the row to
 * ViewDetailedHandHistoryForRummySessionActionLogic.
 */
using System;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.TablesHistory;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.TablesHistory
{
    /// <summary>
    /// Viewing detailed hand history from Rummy Session Action.
    /// </summary>
    class ViewDetailedHandHistoryForRummySessionAction : BaseViewDetailedHandHistoryAction
    {
        #region Overrided methods
        /// <summary>
        /// The cast assumes the selected row is a BLPlayerRummyTable; everything after that happens
        /// in the logic object's Call.
        /// </summary>
        protected override void Execute(BLBase selectedObject)
        {
            new ViewDetailedHandHistoryForRummySessionActionLogic((BLPlayerRummyTable)selectedObject).Call();
        }
        #endregion Overrided methods
    }
}
