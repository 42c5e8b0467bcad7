/*
 * Reward that changes a player's level, counted as one LevelUpgrade unit. Only the target level
 * name is kept, and the formatter renders it as Change level to with HTML encoding.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.SummableValue;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.BonusReward
{
    internal class BLUpgradeCpLevelBonusReward : BLBonusReward
    {
        public BLUpgradeCpLevelBonusReward(TUpgradeCpLevelBonusReward transport, IServer server)
            :
            base(transport, SummableValueType.LevelUpgrade, server)
        {
            LevelName = transport.levelName;
        }

        public string LevelName { get; }
    }
}
