/*
 * Maps each RandomPrizeAutomaticAction value to the server-specific id found in a
 * RandomPrizeAutomaticActionIds object, and hands this table to the GuidEnumConverter base, which
 * the transport converter uses to turn ids into enum values and back.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusAbuse.Transport
{
    using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

    using System.Collections.Generic;
    using BizLogic;
    
    internal class RandomPrizeAutomaticActionsEnumConverter : GuidEnumConverter<RandomPrizeAutomaticAction>
    {
        /// <summary>
        /// Nothing is mapped as well, so a disabled setting still has an id to send.
        /// </summary>
        public RandomPrizeAutomaticActionsEnumConverter(RandomPrizeAutomaticActionIds actions)
            : base(
                new Dictionary<RandomPrizeAutomaticAction, BLBaseGUID>
                {
                    [RandomPrizeAutomaticAction.Cancel] = actions.Cancel,
                    [RandomPrizeAutomaticAction.Nothing] = actions.Nothing,
                    [RandomPrizeAutomaticAction.Unseal] = actions.Unseal,
                })
        {
        }
    }
}
