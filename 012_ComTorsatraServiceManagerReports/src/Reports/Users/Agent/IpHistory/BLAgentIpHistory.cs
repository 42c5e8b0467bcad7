/*
 * Represents one agent login session row for the IP history report. The constructor converts a
 * TAgentIpHistory transport record into read-only fields, and each column property exposes one of
 * them under a display label. Dates are converted by TLConverterBase, the login type is resolved
 * against the DYID_LOGIN_TYPE dictionary, and the IP location is wrapped in IpLocation.
 */
using System;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GeoIP;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.IpHistory
{
    [Serializable]
    [ClassVersion("1.3")]
    class BLAgentIpHistory : BLReportBase
    {
        private readonly BLUser agent;
        private readonly string ipAddress;
        private readonly DateTime loginDate;
        private readonly TypesSelector loginType;
        private readonly DateTime logoutDate;
        private readonly string description;
        private readonly IpLocation ipLocation;

        protected BLAgentIpHistory(TAgentIpHistory agentIpHistory, IServer server) : base(agentIpHistory, server)
        {
            agent = TLConverter.GetUser(agentIpHistory.agent, server);
            ipAddress = agentIpHistory.ipAddress;
            loginDate = TLConverterBase.GetDateTime(agentIpHistory.loginDate);
            // The same DYID_LOGIN_TYPE dictionary backs the Status filter in
            // BLAgentIpHistoryFilter.
            loginType = TLConverter.GetTypesSelector("DYID_LOGIN_TYPE", server, agentIpHistory.loginType);
            logoutDate = TLConverterBase.GetDateTime(agentIpHistory.logoutDate);
            ipLocation = new IpLocation(agentIpHistory.ipLocation, server);
            description = agentIpHistory.description;
        }

        /// <summary>
        /// The parameterless constructor leaves every field at its default value.
        /// </summary>
        protected BLAgentIpHistory()
        {
        }

        #region Columns Properties

        [CommonCategory]
        [DisplayText("Agent")]
        public string Agent => agent.Name;

        [CommonCategory]
        [DisplayText("IP address")]
        public string IpAddress => ipAddress;

        [CommonCategory]
        [DisplayText("Login date")]
        [DisplayFormatString("G")]
        public DateTime LoginDate => loginDate;

        [CommonCategory]
        [DisplayText("Status")]
        public TypesSelector LoginType => loginType;

        [CommonCategory]
        [DisplayText("Logout date")]
        [DisplayFormatString("G")]
        public DateTime LogoutDate => logoutDate;

        [CommonCategory]
        [DisplayText("Description")]
        public string Description => description;

        [CommonCategory]
        [DisplayText("Location")]
        public string IpLocation => $"{ipLocation.Country}, {ipLocation.City}";

        #endregion

        public override string GetCaption()
        {
            return "IP History";
        }

        public override string[] GetOrderProperties()
        {
            // This order differs from the field order: Location follows IP address, and Status
            // comes after both dates.
            return new[]
                   {
                           nameof(Agent),
                           nameof(IpAddress),
                           nameof(IpLocation),
                           nameof(LoginDate),
                           nameof(LogoutDate),
                           nameof(LoginType),
                           nameof(Description)
                   };
        }
    }
}
