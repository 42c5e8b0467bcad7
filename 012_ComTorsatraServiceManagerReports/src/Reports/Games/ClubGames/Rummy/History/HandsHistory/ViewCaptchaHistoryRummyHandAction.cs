/*
 * Enables the CAPTCHA history action for a rummy player hand and opens that history by the hand's
 * game session and server.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.History;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.HandsHistory
{
  internal class ViewCaptchaHistoryRummyHandAction : ViewCaptchaHistoryTableHandAction
  {
    /// <summary>
    /// Enabled only for hands with a CAPTCHA; any other selected type fails the cast.
    /// </summary>
    protected override bool CheckState(BLBase selectedObject)
    {
      return ((BLPlayerRummyHand) selectedObject).HasCaptcha;
    }

    protected override void Execute(BLBase selectedObject)
    {
      BLPlayerRummyHand playerRummyHand = (BLPlayerRummyHand) selectedObject;
      ViewCaptchaHistoryTableHandAction.Execute(playerRummyHand.GameSessionId, playerRummyHand.Server);
    }
  }
}
