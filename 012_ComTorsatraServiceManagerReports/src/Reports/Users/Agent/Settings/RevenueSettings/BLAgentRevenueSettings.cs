/*
 * Report row for one agent revenue parameter. A row is built either from a percent parameter or
 * from a player group parameter. Both forms end up in Value, which the report descriptor formats.
 * The remaining members set the caption and the column order.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Referring;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Settings.RevenueSettings
{
    [ClassVersion("1.7")]
    internal class BLAgentRevenueSettings : BLBaseRevenuePercents
    {
        /// <summary>
        /// Percent form: Value wraps the decimal, and IsPlayerGroups is false.
        /// </summary>
        protected BLAgentRevenueSettings(TAffiliatePercentParameter transport, IServer server) 
            : base(transport, server)
        {
            Value = new AgentRevenueSettingsValue(TLConverter.GetDecimal(transport.percent));
        }

        protected BLAgentRevenueSettings(TAffiliatePlayerGroupParameter transport, IServer server)
            : base(transport, server)
        {
            // A null group name array yields an empty list, which the report shows as "not set" in
            // gray.
            var playerGroups = transport.groupNames?
                .Select(tGroup => new Player.Groups.Common.BLPlayerGroupName(tGroup, server))
                .ToList() ?? new List<Player.Groups.Common.BLPlayerGroupName>();

            Value = new AgentRevenueSettingsValue(playerGroups);
        }

        /// <summary>
        /// Leaves Value null.
        /// </summary>
        protected BLAgentRevenueSettings()
        {
        }

        [CommonCategory]
        [DisplayText("Revenue program")]
        [GroupBy(0)]
        public string RevenueProgram => ProgramName;

        [CommonCategory]
        [DisplayText("Value")]
        public AgentRevenueSettingsValue Value { get; }

        public override string GetCaption()
        {
            return "Revenue Settings";
        }

        /// <summary>
        /// These strings must match property names exactly, since nothing checks them at compile
        /// time.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                "RevenueProgram",
                "Parameter",
                "Value",
                "ChangeDate"
            };
        }
    }
}
