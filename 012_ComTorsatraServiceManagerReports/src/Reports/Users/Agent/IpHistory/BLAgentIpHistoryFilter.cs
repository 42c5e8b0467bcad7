/*
 * Holds the search criteria for the agent IP history report and turns them into a
 * TAgentIpHistoryFilter transport in GetTransport. Four criteria are user-editable properties. The
 * agent ID list arrives through Ids, which comes from the IGUIDListFilter interface.
 */
using System;
using System.Runtime.Serialization;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.IpHistory
{
    [Serializable]
    [Paging]
    [ClassVersion("1.3")]
    class BLAgentIpHistoryFilter : BLReportBaseFilter, IGUIDListFilter
    {
        /// <summary>
        /// Marked NonSerialized, so the agent IDs are not kept when the filter is serialized and
        /// must be supplied again through Ids.
        /// </summary>
        [NonSerialized]
        private BLGUIDList agentIds;

        private string ipAddress;
        private BLDateTimeRange loginDate;

        /// <summary>
        /// The options come from the DYID_LOGIN_TYPE dictionary, the same one the report rows use
        /// for their Status column.
        /// </summary>
        [DictionarySelector("DYID_LOGIN_TYPE", true)]
        private ListSelector loginType;

        private BLDateTimeRange logoutDate;

        protected BLAgentIpHistoryFilter(IServer server) : base(server)
        {
        }

        /// <summary>
        /// Deserialization constructor. It restores state through the base class and leaves
        /// agentIds unset.
        /// </summary>
        protected BLAgentIpHistoryFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        protected BLAgentIpHistoryFilter()
        {
        }

        public override object GetTransport()
        {
            var transport = new TAgentIpHistoryFilter();

            // Each criterion is converted by a TLConverter helper. Both date ranges pass false as
            // the second argument.
            transport.ipAddress = TLConverter.PrepareString(ipAddress);
            transport.loginType = TLConverter.PrepareGUIDArray(loginType);
            transport.loginDate = TLConverter.PrepareDateRange(loginDate, false);
            transport.logoutDate = TLConverter.PrepareDateRange(logoutDate, false);
            transport.agentIds = TLConverter.PrepareGUIDArray(agentIds);

            // InitFilter fills the base filter fields on the transport after the report-specific
            // ones have been set.
            InitFilter(transport);

            return transport;
        }

        #region Filter Parameters

        [FilterCategory]
        [DisplayText("IP address")]
        [EditMaskString(EditMaskKeys.RegexSimpleWordAndWhitespaceClass)]
        [InPlaceValidation]
        public string IpAddress
        {
            get => ipAddress;
            set => ipAddress = value;
        }

        [FilterCategory]
        [DisplayText("Login date")]
        public BLDateTimeRange LoginDate
        {
            get => loginDate;
            set => loginDate = value;
        }

        [FilterCategory]
        [DisplayText("Status")]
        public ListSelector LoginType
        {
            get => loginType;
            set => loginType = value;
        }

        [FilterCategory]
        [DisplayText("Logout date")]
        public BLDateTimeRange LogoutDate
        {
            get => logoutDate;
            set => logoutDate = value;
        }

        public BLGUIDList Ids
        {
            get => agentIds;
            set => agentIds = value;
        }

        #endregion

        /// <summary>
        /// Ids is left out, so only the four visible criteria are ordered.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
                   {
                           nameof(IpAddress),
                           nameof(LoginDate),
                           nameof(LogoutDate),
                           nameof(LoginType)
                   };
        }
    }
}
