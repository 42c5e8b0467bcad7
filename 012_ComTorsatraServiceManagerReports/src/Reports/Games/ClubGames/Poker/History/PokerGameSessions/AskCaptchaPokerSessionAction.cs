/*
 * Captcha request action for poker game sessions. CheckState returns true only when the session's
 * FinishDate equals DateTime.MinValue. Execute passes the session to AskCaptchaTableActionLogic as
 * an IDataForBunUnbanAction, and both casts throw for any other type.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.Ask;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.PokerGameSessions
{
    class AskCaptchaPokerSessionAction : AskCaptchaTableAction
    {
        protected override bool CheckState(BizLogic.BLBase selectedObject)
        {
            return ((PokerGroupGameSessionReport)selectedObject).FinishDate == DateTime.MinValue;
        }

        protected override void Execute(BizLogic.BLBase selectedObject)
        {
            AskCaptchaTableActionLogic.Call((IDataForBunUnbanAction)selectedObject);
        }
    }
}
