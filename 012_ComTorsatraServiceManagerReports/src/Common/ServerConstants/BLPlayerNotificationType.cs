/*
 * Maps the five notification-target values of a TPlayerNotificationType transport, from MAIN_LOBBY
 * to SMS_MESSAGE, onto get-only BLBaseGUID properties in the constructor.
 */
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLPlayerNotificationType
    {
        public BLPlayerNotificationType(TPlayerNotificationType transport)
        {
            // Each upper-case transport member feeds the property with the matching Pascal-case
            // name, for example PUSH_IOS into PushIos. A new target needs both a member here and a
            // get-only property below, or that property is never assigned.
            this.MainLobby = new BizLogic.BLBaseGUID(0, transport.MAIN_LOBBY);
            this.Tables = new BizLogic.BLBaseGUID(0, transport.TABLES);
            this.PushIos = new BizLogic.BLBaseGUID(0, transport.PUSH_IOS);
            this.PushAndroid = new BizLogic.BLBaseGUID(0, transport.PUSH_ANDROID);
            this.SmsMessage = new BizLogic.BLBaseGUID(0, transport.SMS_MESSAGE);
        }

        public BizLogic.BLBaseGUID MainLobby { get; }
        public BizLogic.BLBaseGUID Tables { get; }
        public BizLogic.BLBaseGUID PushIos { get; }
        public BizLogic.BLBaseGUID PushAndroid { get; }
        public BizLogic.BLBaseGUID SmsMessage { get; }
    }
}
