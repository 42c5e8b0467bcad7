/*
 * Opens captcha history for a selected player rummy table row, reusing the table-hand captcha
 * action it derives from.
 */
using System;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.History;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.TablesHistory
{
    /// <summary>
    /// View Captcha History Information Action.
    /// </summary>
    class ViewCaptchaHistoryRummyTableAction : ViewCaptchaHistoryTableHandAction
    {
        #region Overrided methods
        /// <summary>
        /// The cast assumes the row is a BLPlayerRummyTable; the action is enabled only when that
        /// row reports HasCaptcha.
        /// </summary>
        protected override bool CheckState(BLBase selectedObject)
        {
            BLPlayerRummyTable playerRummyTable = (BLPlayerRummyTable)selectedObject;
            return playerRummyTable.HasCaptcha;
        }

        /// <summary>
        /// Passes the row's Guid and server to the base Execute overload.
        /// </summary>
        protected override void Execute(BLBase selectedObject)
        {
            Execute(selectedObject.Guid, selectedObject.Server);
        }
        #endregion Overrided methods
    }
}
