/*
 * One login session record: player identity, client, device and operating system ids, IP and
 * location, login and logout dates, status, and ban, captcha and device check results.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerLoginHistory : TIdentifiableTransportObject
    {
        public TBanInfo banInfo;
        public TCaptcha captcha;
        public TGuid client;
        public string description;
        public string face;
        public string iovationCheckResult;
        /// <summary>
        /// A nullable long device number, kept beside the TGuid loginDeviceId; it may be unset.
        /// </summary>
        public long? iovationDeviceId;
        public string ipAddress;
        public string location;
        public DateTime? loginDate;
        public TGuid loginDeviceId;
        public DateTime? logoutDate;
        public TGuid operatingSystem;
        public TGuid playerId;
        public string playerLogin;
        public string playerNickname;
        /// <summary>
        /// Nullable here, unlike the plain int short ids in TOnlinePlayer and TPlayerLoginDevice.
        /// </summary>
        public int? playerShortId;
        public TGuid status;
        public TGuid[] thirdPartySoft;
        public string userAgent;
    }
}
