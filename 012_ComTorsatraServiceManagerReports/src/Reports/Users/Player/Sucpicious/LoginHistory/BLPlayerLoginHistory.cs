/*
 * Turns one transport record of a player's login session into a read-only report row. The
 * constructor converts the record's fields into display values: dates, GUIDs, a player link,
 * dictionary lookups, and a nickname value that also carries ban, CAPTCHA and third-party-software
 * data. Each property carries attributes that set its label, category and format, and some are
 * shown only when a feature key is enabled. GetCaption gives the report title, and
 * GetOrderProperties gives the column order by property name.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.NickName.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.LoginHistory
{
    [ClassVersion("1.5")]
    internal class BLPlayerLoginHistory : BLReportBase
    {
        protected BLPlayerLoginHistory()
        {
        }

        /// <summary>
        /// The base class receives the transport and server first, and the server is then used for
        /// GUID conversion and dictionary lookups below. Every property is get-only, so a row's
        /// values are fixed once this constructor finishes.
        /// </summary>
        protected BLPlayerLoginHistory(TPlayerLoginHistory transport, IServer server)
            : base(transport, server)
        {
            LoginDeviceId = TLConverterBase.GetBaseGUID(transport.loginDeviceId);
            IpAddress = transport.ipAddress;
            Location = transport.location;
            LoginDate = TLConverterBase.GetDateTime(transport.loginDate);
            LogoutDate = TLConverterBase.GetDateTime(transport.logoutDate);
            ShortId = new ShortId(transport.playerShortId);
            // The player id is resolved through the server, and the link shows the transport's
            // login text for that GUID.
            BLGUID playerGuid = TLConverter.GetGUID(server, transport.playerId);
            PlayerLogin = new PlayerExplorerLink(playerGuid, transport.playerLogin, true);

            // A record without ban information passes null to the nickname value below, so
            // Nickname is still built for players who were never banned.
            BLBanInfo banInfo = transport.banInfo == null ? null : new BLBanInfo(transport.banInfo);
            BLCaptcha captcha = TLConverter.GetCaptcha(transport.captcha);
            List<BLBaseGUID> thirdPartySoft = TLConverterBase.GetGUIDsList(transport.thirdPartySoft);
            // Nickname bundles the raw nickname with the ban, CAPTCHA and third-party-software
            // data converted just above.
            Nickname = new NicknamePlayerAttributesValue(transport.playerNickname, banInfo, captcha, thirdPartySoft);

            UserAgent = transport.userAgent;
            // Status is resolved against the DYID_LOGIN_TYPE dictionary, which is the same
            // dictionary the filter's Status selector uses.
            Status = TLConverter.GetTypesSelector("DYID_LOGIN_TYPE", server, transport.status);
            // Line endings are replaced so the text displays correctly in the memo field declared
            // on Description.
            Description = StringUtils.ReplaceEndsOfLines(transport.description);
            Face = TLConverter.PrepareString(transport.face);
            Device = transport.iovationDeviceId.ToString();
            IovationCheck = TLConverter.PrepareString(transport.iovationCheckResult);

            // The session client GUID is converted first and then used as the key into the
            // DYID_SESSION_CLIENT dictionary to get the shown name.
            BLBaseGUID client = TLConverterBase.GetBaseGUID(transport.client);
            Client = AllDictionaries.Instance.GetDictionary("DYID_SESSION_CLIENT", server)[client];

            // The operating system is optional in the transport, so when it is absent
            // OperatingSystem keeps its default of null.
            if (transport.operatingSystem != null)
            {
                BLBaseGUID operatingSystem = TLConverterBase.GetBaseGUID(transport.operatingSystem);
                OperatingSystem = AllDictionaries.Instance.GetDictionary("DYID_OPERATING_SYSTEM_TYPE", server)[operatingSystem];
            }
        }

        [DisplayText("Device ID")]
        [CommonCategory]
        public BLBaseGUID LoginDeviceId { get; }

        [DisplayText("Client")]
        [CommonCategory]
        public string Client { get; }

        [DescriptionText("Player ip address")]
        [DisplayText("IP address")]
        [CommonCategory]
        public string IpAddress { get; }

        [DisplayText("Location")]
        [CommonCategory]
        public string Location { get; }

        [DisplayText("Login date")]
        [DisplayFormatString("G")]
        [CommonCategory]
        public DateTime LoginDate { get; }

        [DisplayText("Logout date")]
        [DisplayFormatString("G")]
        [CommonCategory]
        public DateTime LogoutDate { get; }

        [DisplayText("OS")]
        [CommonCategory]
        public string OperatingSystem { get; }

        [DisplayText("Short ID")]
        [Feature(Registrators.FeatureKeys.SHORT_ID)]
        [CommonCategory]
        public ShortId ShortId { get; }

        [DisplayText("Player")]
        [ShowLinkButton]
        [CommonCategory]
        public PlayerExplorerLink PlayerLogin { get; }

        [DisplayText("Nickname")]
        [CommonCategory]
        public NicknamePlayerAttributesValue Nickname { get; }

        [DisplayText("User agent")]
        [CommonCategory]
        public string UserAgent { get; }

        [DisplayText("Status")]
        [CommonCategory]
        public TypesSelector Status { get; }

        [DisplayText("Description")]
        [MemoString]
        [CommonCategory]
        public string Description { get; }

        [DisplayText("Face")]
        [CommonCategory]
        public string Face { get; }

        [DisplayText("Iovation device ID")]
        [MemoString]
        [Feature(Registrators.FeatureKeys.IOVATION)]
        [CommonCategory]
        public string Device { get; }

        [DisplayText("Iovation check")]
        [MemoString]
        [Feature(Registrators.FeatureKeys.IOVATION)]
        [CommonCategory]
        public string IovationCheck { get; }

        public override string GetCaption()
        {
            return "Login History";
        }

        /// <summary>
        /// Entries are property names written as strings, so renaming a property means updating
        /// this list to match. The order here is the column order, starting with Face and ending
        /// with Description.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[]
                       {
                           "Face",
                           "ShortId",
                           "PlayerLogin",
                           "Nickname",
                           "LoginDate",
                           "LogoutDate",
                           "IpAddress",
                           "Device",
                           "Location",
                           "LoginDeviceId",
                           "Client",
                           "OperatingSystem",
                           "UserAgent",
                           "Status",
                           "IovationCheck",
                           "Description"
                       };
        }
    }
}
