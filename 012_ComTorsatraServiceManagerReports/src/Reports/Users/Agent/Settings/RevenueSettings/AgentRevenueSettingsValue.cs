/*
 * Holds one cell value of a revenue settings row: either a percent or a list of player group
 * names. IsPlayerGroups tells which constructor made it.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Settings.RevenueSettings
{
    internal class AgentRevenueSettingsValue
    {
        /// <summary>
        /// For a percent value, PlayerGroups stays null and IsPlayerGroups stays false.
        /// </summary>
        public AgentRevenueSettingsValue(decimal percent)
        {
            Percent = percent;
        }

        /// <summary>
        /// Percent stays 0 here, so readers check IsPlayerGroups before using either value.
        /// </summary>
        public AgentRevenueSettingsValue(IReadOnlyList<BLPlayerGroupName> playerGroups)
        {
            PlayerGroups = playerGroups;
            IsPlayerGroups = true;
        }

        public decimal Percent { get; }

        public IReadOnlyList<BLPlayerGroupName> PlayerGroups { get; }

        public bool IsPlayerGroups { get; }
    }
}
