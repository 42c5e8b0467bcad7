/*
 * Snapshot of one connected player's session: identity fields, client, device and operating system
 * ids, the current game and tournament, money figures as TMoney, elapsed time as a long, and ban
 * and captcha details.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TOnlinePlayer : TIdentifiableTransportObject
    {
        public TBanInfo banInfo;
        public TMoney bet;
        public TCaptcha captcha;
        public TGuid client;
        public TGuid currency;
        public long elapsedTime;
        public string email;
        public string face;
        public TMoney gainLoss;
        public string gameName;
        public string gameType;
        /// <summary>
        /// An array, so one session can list several addresses; it is null when not assigned.
        /// </summary>
        public string[] ipAddresses;
        public TMoney jackpotPayout;
        public string login;
        public TGuid loginDeviceId;
        public string nickname;
        public TGuid operatingSystemType;
        public TMoney payout;
        public TGuid playerGuid;
        public TGuid sessionType;
        public int shortId;
        public DateTime? startTime;
        public TGuid[] thirdPartySoft;
        public TGuid tournamentId;
        public string userAgent;
        /// <summary>
        /// Nullable, so besides true and false it can hold no value at all.
        /// </summary>
        public bool? wasBanned;
    }
}
