/*
 * Lists automatic actions for random prizes, each with a resource key and a number.
 */
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusAbuse
{
    enum RandomPrizeAutomaticAction
    {
        /// <summary>
        /// The attribute number is not the member value for the first two: Cancel is 0 but carries
        /// 1, Nothing is 1 but carries 0, and Unseal is 2 with 2.
        /// </summary>
        [EnumDescription("RandomPrizeAutomaticAction_Cancel", 1)]
        Cancel = 0,

        [EnumDescription("RandomPrizeAutomaticAction_Skip", 0)]
        Nothing = 1,

        [EnumDescription("RandomPrizeAutomaticAction_Unseal", 2)]
        Unseal = 2,
    }
}
