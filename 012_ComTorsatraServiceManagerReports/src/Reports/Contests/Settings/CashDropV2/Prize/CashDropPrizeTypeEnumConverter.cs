/*
 * Builds the table that maps each of the six cash drop prize types to the identifier supplied in
 * CashDropPrizeTypeIds, and passes it to the GuidEnumConverter base. A prize type with no entry in
 * this dictionary has no identifier in the table.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDropV2.Prize
{
    internal class CashDropPrizeTypeEnumConverter : GuidEnumConverter<CashDropPrizeType>
    {
        public CashDropPrizeTypeEnumConverter(CashDropPrizeTypeIds prizeTypes)
            : base(new Dictionary<CashDropPrizeType, BLBaseGUID>
            {
                [CashDropPrizeType.Bonuses] = prizeTypes.Bonuses,
                [CashDropPrizeType.BonusesDifferByStakes] = prizeTypes.BonusesDifferByStakes,
                [CashDropPrizeType.Jackpot] = prizeTypes.Jackpot,
                [CashDropPrizeType.JackpotDifferByStakes] = prizeTypes.JackpotDifferByStakes,
                [CashDropPrizeType.PrizePool] = prizeTypes.PrizePool,
                [CashDropPrizeType.PrizePoolDifferByStakes] = prizeTypes.PrizePoolDifferByStakes,
            })
        {
        }
    }
}
