/*
 * View that receives a collection of notification history items through SetItems.
 */
using System.Collections.Generic;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton
{
    interface INotificationHistoryView
    {
        void SetItems(ICollection<BLNotificationHistoryItem> items);
    }
}
