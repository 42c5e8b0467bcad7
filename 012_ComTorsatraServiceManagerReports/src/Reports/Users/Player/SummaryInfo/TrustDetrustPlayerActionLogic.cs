/*
 * Sets or clears the trusted flag on the given players after the user confirms. The question text
 * depends on the trust flag.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo {
   internal class TrustDetrustPlayerActionLogic {
      public void Call(ICollection<BLBaseGUID> playerIds, bool trust, IServer server) {
         string message = trust ? Resources.Q_SET_TRUST : Resources.Q_SET_UNTRUST;
         // Any answer other than Yes cancels, so nothing is sent to the server.
         if (MessageHelper.ShowQuestionMessage(message) != DialogResult.Yes) {
            return;
         }

         // One asynchronous call carries the flag and every player id.
         SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_PLAYER_TRUSTED, server,
            trust,
            TLConverter.PrepareGUIDArray(playerIds));
      }
   }
}
