/*
 * Holds the criteria a user picks for the login history report and converts them into a
 * TPlayerLoginHistoryFilter for the server. GetTransport creates the transport with the login date
 * range already set, then InitFilter copies everything else and finally calls the base InitFilter
 * for the common fields. The criteria copied by InitFilter are GUID arrays from selectors,
 * optional text, the logout range and a nested fraud subfilter. Player ids come in through Ids
 * from IGUIDListFilter and are kept out of serialization. The properties wrap the fields with
 * editor and category attributes, and GetOrderProperties sets the order in which they are shown.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.LoginHistory
{
    [Serializable]
    [Paging]
    [ClassVersion("1.3")]
    internal class BLPlayerLoginHistoryFilter : BLReportBaseFilter, IGUIDListFilter
    {
        /// <summary>
        /// This is stored as a parsed GUID, and the LoginDeviceIds property converts it to and from
        /// text with BLHelper.
        /// </summary>
        private BLBaseGUID loginDeviceIds;
        private SessionClientSelector clients;
        /// <summary>
        /// This selector is filled from the DYID_LOGIN_TYPE dictionary, which is the same one used
        /// to resolve a row's Status.
        /// </summary>
        [DictionarySelector("DYID_LOGIN_TYPE", true)]
        private ListSelector loginType;
        private string ipAddress;
        private BLDateTimeRange loginDate;
        private BLDateTimeRange logoutDate;
        [DictionarySelector("DYID_OPERATING_SYSTEM_TYPE", false)]
        private ListSelector operatingSystems;

        /// <summary>
        /// Marked NonSerialized, so a deserialized filter does not have this list restored, and it
        /// is read only through Ids.
        /// </summary>
        [NonSerialized]
        private BLGUIDList playerIds;

        private string userAgent;
        private string description;
        private FaceFilter faces;
        /// <summary>
        /// The value is copied to the transport as is, so null leaves the iovation device id unset.
        /// </summary>
        private long? deviceId;
        [DictionarySelector("DYID_CAPTCHA_RESULT", true)]
        private ListSelector captchaResult;
        [BooleanSelectorAttribute("Yes", "No")]
        private BooleanSelector wasBanned;

        protected BLPlayerLoginHistoryFilter()
        {
        }

        public BLPlayerLoginHistoryFilter(IServer server)
            : base(server)
        {
        }

        public BLPlayerLoginHistoryFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        /// <summary>
        /// The transport object is changed in place by InitFilter, so the return value of that call
        /// is not needed here.
        /// </summary>
        public override object GetTransport()
        {
            var filter = new TPlayerLoginHistoryFilter
            {
                loginDate = TLConverter.PrepareDateRange(loginDate)
            };
            InitFilter(filter);

            return filter;
        }

        /// <summary>
        /// The cast expects the object created by GetTransport, and any other filter type would
        /// fail here.
        /// </summary>
        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            var filter = (TPlayerLoginHistoryFilter)baseFilter;

            filter.loginDeviceIds = TLConverter.PrepareGUIDArray(loginDeviceIds);
            filter.clients = TLConverter.PrepareGUIDArray(clients);

            // The address is copied only when StringUtils.IsTrimmedEmptyString says it is not
            // empty. A blank entry therefore leaves the transport field unset instead of sending
            // an empty string.
            if (!StringUtils.IsTrimmedEmptyString(ipAddress))
            {
                filter.ipAddress = ipAddress;
            }

            // The same emptiness check as for the IP address applies to the user agent.
            if (!StringUtils.IsTrimmedEmptyString(userAgent))
            {
                filter.userAgent = userAgent;
            }

            filter.logoutDate = TLConverter.PrepareDateRange(logoutDate);
            filter.operatingSystems = TLConverter.PrepareGUIDArray(operatingSystems);
            filter.playerIds = TLConverter.PrepareGUIDArray(playerIds);
            filter.loginType = TLConverter.PrepareGUIDArray(loginType);
            // Description goes through PrepareString rather than the empty-string check used
            // above.
            filter.description = TLConverter.PrepareString(description);
            filter.faces = TLConverter.PrepareNetworkNamesArray(faces);
            filter.iovationDeviceId = deviceId;
            // The CAPTCHA, third-party-software and ban criteria are grouped into a nested
            // TFraudFilter. They are read through the properties, and ThirdPartySoft is an
            // auto-property with no backing field of its own.
            filter.fraudFilter = new TFraudFilter
            {
                captchaResults = TLConverter.PrepareGUIDArray(CaptchaResult),
                thirdPartySoft = TLConverter.PrepareGUIDArray(ThirdPartySoft),
                banned = WasBanned.Selected
            };

            // The base InitFilter runs after the fields specific to this report have been copied,
            // and its result is what is returned.
            return base.InitFilter(baseFilter);
        }

        #region Filter fields

        /// <summary>
        /// Shows the stored GUID as short text, and parses the entered text back into a GUID when
        /// set.
        /// </summary>
        [EditMaskString(EditMaskKeys.GUID_LIST)]
        [DisplayText("Device ID")]
        [FilterCategory]
        public string LoginDeviceIds
        {
            get { return BLHelper.GuidToShortString(loginDeviceIds); }

            set { loginDeviceIds = BLHelper.StringToGuid(value); }
        }

        [DisplayText("Clients")]
        [FilterCategory]
        public SessionClientSelector Clients
        {
            get { return clients; }
            set { clients = value; }
        }

        [DescriptionText("Player ip address")]
        [InPlaceValidation]
        [EditMaskString(EditMaskKeys.IP_ADDRESS_LIST)]
        [DisplayText("IP address")]
        [FilterCategory]
        public string IpAddress
        {
            get { return ipAddress; }
            set { ipAddress = value; }
        }

        [DisplayText("Login date")]
        [FilterCategory]
        public BLDateTimeRange LoginDate
        {
            get { return loginDate; }
            set { loginDate = value; }
        }

        [DisplayText("Logout date")]
        [FilterCategory]
        public BLDateTimeRange LogoutDate
        {
            get { return logoutDate; }
            set { logoutDate = value; }
        }

        [DisplayText("OS")]
        [FilterCategory]
        public ListSelector OperatingSystems
        {
            get { return operatingSystems; }
            set { operatingSystems = value; }
        }

        [EditMaskString(EditMaskKeys.NON_EMPTY_STRING)]
        [DisplayText("User agent")]
        [FilterCategory]
        public string UserAgent
        {
            get { return userAgent; }
            set { userAgent = value; }
        }

        [DisplayText("Status")]
        [FilterCategory]
        public ListSelector LoginType
        {
            get { return loginType; }
            set { loginType = value; }
        }

        [EditMaskString(EditMaskKeys.NON_CONTROL_TEXT)]
        [DisplayText("Description")]
        [FilterCategory]
        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        [FilterCategory]
        [DisplayText("Face")]
        public FaceFilter Faces
        {
            get { return faces; }
            set { faces = value; }

        }

        [DisplayText("Iovation device ID")]
        [Feature(Registrators.FeatureKeys.IOVATION)]
        [FilterCategory]
        public long? DeviceId
        {
            get { return deviceId; }
            set { deviceId = value; }
        }

        [DisplayText("CAPTCHA")]
        [FilterCategory]
        public ListSelector CaptchaResult
        {
            get { return captchaResult; }
            set { captchaResult = value; }
        }

        [FilterCategory]
        [DisplayText("3rd-party soft")]
        public ThirdPartySoftSelector ThirdPartySoft { get; set; }

        [FilterCategory]
        [DisplayText("Was banned")]
        public BooleanSelector WasBanned
        {
            get { return wasBanned; }
            set { wasBanned = value; }
        }

        /// <summary>
        /// Implements IGUIDListFilter. It has no display attributes and is left out of
        /// GetOrderProperties, so it is not one of the listed filter fields.
        /// </summary>
        public BLGUIDList Ids
        {
            get { return playerIds;
            }
            set { playerIds = value; }
        }

        #endregion

        /// <summary>
        /// These are the names of the visible filter properties in display order, with login and
        /// logout dates first. Ids is not included.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[]
                       {
                           "LoginDate",
                           "LogoutDate",
                           "Faces",
                           "IpAddress",
                           "DeviceId",
                           "LoginDeviceIds",
                           "Clients",
                           "OperatingSystems",
                           "UserAgent",
                           "LoginType",
                           "Description",
                           "CaptchaResult",
                           "ThirdPartySoft",
                           "WasBanned"
                       };
        }
    }
}
