/*
 * Kinds of bonus deposit limit with fixed values 0 to 3: minimum deposit, maximum deposit, maximum
 * bonus amount and minimum bet, each with a resource key.
 */
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.BonusDepositLimits
{
    internal enum BonusDepositLimitType
    {
        [EnumDescription("Multi Deposit Limit_Min Deposit")]
        MinDeposit = 0,
        [EnumDescription("Multi Deposit Limit_Max Deposit")]
        MaxDeposit = 1,
        [EnumDescription("Multi Deposit Limit_Max Bonus Amount")]
        MaxBonus = 2,
        [EnumDescription("Multi Deposit Limit_MinBet")]
        MinBet = 3,
    }
}
