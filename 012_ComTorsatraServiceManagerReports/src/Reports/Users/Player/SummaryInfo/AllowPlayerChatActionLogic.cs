/*
 * Shared logic for both chat actions. It confirms with the user through a message chosen by the
 * allow flag. Unless the user declines, it starts a SET_PLAYER_CHAT_ALLOWED casino-service call
 * carrying the flag and the prepared player GUID array.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo
{
  internal class AllowPlayerChatActionLogic
  {
    public void Call(ICollection<BLBaseGUID> playerIds, bool allow, IServer server)
    {
      var message = string.Format(Resources.DO_YOU_WANT_FOR_SELECTED_PLAYERS,(allow) ? Resources.ALLOW_CHAT : Resources.DISALLOW_CHAT);
      // Only an explicit No cancels; any other dialog result goes ahead with the call.
      if (MessageHelper.ShowQuestionMessage(message) == DialogResult.No)
      {
        return;
      }

      var setChatAllowedMethodCall = new CasinoServiceMethodCall(MethodIdCM.SET_PLAYER_CHAT_ALLOWED, new object[]{allow, TLConverter.PrepareGUIDArray(playerIds) }, server);
      // Started asynchronously, so Call returns without waiting for the server's answer.
      setChatAllowedMethodCall.StartAsync();
    }
  }
}
