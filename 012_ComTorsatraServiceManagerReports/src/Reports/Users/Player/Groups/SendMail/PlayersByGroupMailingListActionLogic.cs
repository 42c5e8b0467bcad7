/*
 * Sends the mailing for a player group. The constructor hands the filter, the Player user type
 * from the session cache and the server to the base logic. Send issues an asynchronous server call
 * whose only argument is the filter's transport, and SendCompleted receives the result.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.MailingList;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.SendMail
{
    internal class PlayersByGroupMailingListActionLogic : BaseUserMailingListActionLogic
    {
        public PlayersByGroupMailingListActionLogic(BLMailingListByPlayerGroupFilter filter, IServer server)
            : base(filter, SessionDataCache.Instance[server].Constants.UserTypes.Player, server)
        {
        }

        protected override void Send()
        {
            SimplifiedServiceCall.AsyncCall(MethodIdCM.SEND_MAIL_BY_PLAYER_GROUP, server,
                new object[] { filter.CreateTransport() }, new EventHandler<AsyncCallEventArgs>(SendCompleted));
        }
    }
}
