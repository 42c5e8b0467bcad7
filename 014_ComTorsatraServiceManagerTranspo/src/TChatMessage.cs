/*
 * Carries one chat message: its text, channel name and date, the sender's name, id and short id, a
 * network, and admin and dealer flags.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TChatMessage : TBaseTransportObject
    {
        public bool admin;
        public string channelName;
        public DateTime? date;
        public bool dealer;
        public string network;
        public string sender;
        public TGuid senderId;
        public int? senderShortId;
        public string text;
    }
}
