/*
 * Ask-CAPTCHA table action for online players, offered only for table sessions, with the call form
 * chosen by session type.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.Ask;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Statistics.OnlinePlayers
{
    /// <summary>
    /// Action "Ask CAPTCHA"
    /// </summary>
    internal class AskCaptchaOnlinePlayerOnTableAction : AskCaptchaTableAction
    {
        public override string GetCaption()
        {
            return "Ask CAPTCHA on table";
        }

        /// <summary>
        /// Same lookup as the tournament variant, but checks IsTableSession on the cached session
        /// type constants for the player's server.
        /// </summary>
        protected override bool CheckState(BLBase selectedObject)
        {
            var onlinePlayersSessionType = SessionDataCache.Instance[selectedObject.Server].Constants.OnlinePlayersSessionType;
            var sessionType = (BLBaseGUID)((BLOnlinePlayer)selectedObject).SessionType.Selected;
            return onlinePlayersSessionType.IsTableSession(sessionType);
        }

        /// <summary>
        /// Rummy sessions call the overload taking the player's EntityId and server. Every other
        /// table session passes the whole online player. Both pass false as the last argument.
        /// </summary>
        protected override void Execute(BLBase selectedObject)
        {
            var onlinePlayersSessionType = SessionDataCache.Instance[selectedObject.Server].Constants.OnlinePlayersSessionType;
            var onlinePlayer = (BLOnlinePlayer)selectedObject;
            var sessionType = (BLBaseGUID)onlinePlayer.SessionType.Selected;
            if (onlinePlayersSessionType.Rummy.Equals(sessionType))
            {
                AskCaptchaTableActionLogic.Call(onlinePlayer.EntityId, onlinePlayer.Server, false);
            }
            else
            {
                AskCaptchaTableActionLogic.Call(onlinePlayer, false);
            }
        }
    }
}
