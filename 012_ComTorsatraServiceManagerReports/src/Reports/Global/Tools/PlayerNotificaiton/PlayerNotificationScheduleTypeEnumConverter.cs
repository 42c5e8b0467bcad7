/*
 * Maps each of the three schedule types to the GUID supplied by the given id object, so the
 * GuidEnumConverter base can translate between enum values and those identifiers.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton;

class PlayerNotificationScheduleTypeEnumConverter : GuidEnumConverter<PlayerNotificationScheduleType>
{
    public PlayerNotificationScheduleTypeEnumConverter(BLPlayerNotificationScheduleType playerNotificationScheduleTypeIds) :
        base(new Dictionary<PlayerNotificationScheduleType, BLBaseGUID>
        {
            [PlayerNotificationScheduleType.Daily] = playerNotificationScheduleTypeIds.Daily,
            [PlayerNotificationScheduleType.Immediately] = playerNotificationScheduleTypeIds.Immediately,
            [PlayerNotificationScheduleType.OnSpecificDate] = playerNotificationScheduleTypeIds.OnSpecificDate
        })
    {
    }
}
