/*
 * Wraps the server calls for player notifications: cancel, fetch one, save and fetch sending
 * history. Each call passes a method id, its arguments and the result type expected back. Cancel
 * ignores the outcome, Get and Set return awaitable tasks, and GetHistory delivers its result
 * through the supplied handler.
 */
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton;

class PlayerNotificationRepository : BaseRepository
{
    public PlayerNotificationRepository(IServer server) : base(server)
    {
    }

    public void Cancel(BLBaseGUID id)
    {
        SimplifiedServiceCall.AsyncCall(MethodIdCM.CANCEL_PLAYER_NOTIFICATION, server, new object[]
        {
            id
        }, typeof(BLPlayerNotificationListItem));
    }

    public Task<AsyncCallEventArgs> Get(BLBaseGUID id)
    {
        return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_PLAYER_NOTIFICATION, server, new object[]
        {
            id
        }, typeof(BLPlayerNotification));
    }

    /// <summary>
    /// The notification is sent as its CreateTransport form, and the reply is read as a list item.
    /// </summary>
    public Task<AsyncCallEventArgs> Set(BLPlayerNotification playerNotification)
    {
        return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.SET_PLAYER_NOTIFICATION, server, new object[]
        {
            playerNotification.CreateTransport()
        }, typeof(BLPlayerNotificationListItem));
    }

    public void GetHistory(BLBaseGUID id,
        System.EventHandler<AsyncCallEventArgs> handler)
    {
        SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_PLAYER_NOTIFICATION_SENDING_HISTORY, server, new object[]
        {
            id
        }, typeof(BLNotificationHistoryItem), handler);
    }
}
