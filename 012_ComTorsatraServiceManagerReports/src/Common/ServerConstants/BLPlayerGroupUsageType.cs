/*
 * Maps ten player group usage type identifiers from the transport object into get-only BLBaseGUID
 * properties, fixed when the object is built, so code can compare a player group's usage type
 * against them.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLPlayerGroupUsageType
    {
        public BLPlayerGroupUsageType(TPlayerGroupUsageType transport)
        {
            AccumulativeDeposit = new BLBaseGUID(0, transport.ACCUMULATIVE_DEPOSIT);
            Contest = new BLBaseGUID(0, transport.CONTEST);
            DepositBonus = new BLBaseGUID(0, transport.DEPOSIT_BONUS);
            PlayerPermissions = new BLBaseGUID(0, transport.PLAYER_PERMISSIONS);
            PromotionalCode = new BLBaseGUID(0, transport.PROMOTIONAL_CODE);
            SingleDeposit = new BLBaseGUID(0, transport.SINGLE_DEPOSIT);
            UacRule = new BLBaseGUID(0, transport.UAC_RULE);
            // P2PReferring reads p2P_REFERRING, the same field name that BLP2PCampaignTypes reads,
            // although the two come from different transport types.
            P2PReferring = new BLBaseGUID(0, transport.p2P_REFERRING);
            LevelBenefit = new BLBaseGUID(0, transport.LEVEL_BENEFIT);
            PlayLimit = new BLBaseGUID(0, transport.PLAY_LIMIT);
        }

        public BLBaseGUID AccumulativeDeposit { get; }

        public BLBaseGUID Contest { get; }

        public BLBaseGUID DepositBonus { get; }

        public BLBaseGUID PlayerPermissions { get; }

        public BLBaseGUID PromotionalCode { get; }

        public BLBaseGUID SingleDeposit { get; }

        public BLBaseGUID UacRule { get; }

        public BLBaseGUID P2PReferring { get; }

        public BLBaseGUID LevelBenefit { get; }

        public BLBaseGUID PlayLimit { get; }
    }
}
