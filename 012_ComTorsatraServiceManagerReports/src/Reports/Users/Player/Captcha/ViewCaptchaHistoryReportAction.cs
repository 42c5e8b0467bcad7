#if !EXTERNAL
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.History;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Captcha
{
    internal class ViewCaptchaHistoryReportAction : ViewCaptchaHistoryAction
    {
        #region Protected methods

        protected override void Execute(BLBase selectedObject)
        {
            var selectedReportRow = (BLCaptchaReportRow) selectedObject;
            if (selectedReportRow.GameSessionId != null)
            {
                ViewCaptchaHistoryTableActionLogic.Call(selectedReportRow.GameSessionId, selectedReportRow.Server,
                    selectedReportRow.Guid);
            }

            if (selectedReportRow.TournamentPlayerId != null)
            {
                ViewCaptchaHistoryTournamentActionLogic.Call(selectedReportRow.TournamentPlayerId, selectedReportRow.Server,
                    selectedReportRow.Guid);
            }
        }

        #endregion
    }
}
#endif
