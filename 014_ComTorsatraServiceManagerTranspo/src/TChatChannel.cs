/*
 * Describes a chat channel: name, face, welcome message, player count, creator login and creation
 * date, and flags marking it enabled, default or a jackpot channel.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TChatChannel : TIdentifiableTransportObject
    {
        public int countPlayers;
        public DateTime? creationDate;
        public string creatorLogin;
        public bool defaultChannel;
        public bool enabled;
        public string face;
        public bool jackpotChannel;
        public string name;
        public string welcomeMessage;
    }
}
