/*
 * Selects slot chat messages by channel name, date period, face names, sender nickname and short
 * id, and message text.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSlotChatMessageFilter : TBaseFilter
    {
        public string channelName;
        public TDateRange datePeriod;
        public string[] faceNames;
        public TChatMessageSenderName senderNickname;
        public TGamerShortId senderShortId;
        public string text;
    }
}
