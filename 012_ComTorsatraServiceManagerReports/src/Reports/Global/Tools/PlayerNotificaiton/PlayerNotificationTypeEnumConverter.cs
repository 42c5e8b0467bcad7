/*
 * Pairs five PlayerNotificationType values with the GUIDs held by a BLPlayerNotificationType
 * instance and passes that table to the GuidEnumConverter base.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton
{
    class PlayerNotificationTypeEnumConverter : GuidEnumConverter<PlayerNotificationType>
    {
        public PlayerNotificationTypeEnumConverter(BLPlayerNotificationType types) : base(CreateEnumTypes(types))
        {

        }

        /// <summary>
        /// Static because it runs in the base constructor call, before the instance exists; each
        /// entry reads the matching property of the given types object.
        /// </summary>
        private static IReadOnlyDictionary<PlayerNotificationType, BLBaseGUID> CreateEnumTypes(
            BLPlayerNotificationType types)
        {
            return new Dictionary<PlayerNotificationType, BLBaseGUID>
            {
                [PlayerNotificationType.MainLobby] = types.MainLobby,
                [PlayerNotificationType.PushAndroid] = types.PushAndroid,
                [PlayerNotificationType.PushIos] = types.PushIos,
                [PlayerNotificationType.SmsMessage] = types.SmsMessage,
                [PlayerNotificationType.Tables] = types.Tables,
            };
        }
    }
}
