/*
 * Maps each prizes distribution rule enum value to its server guid, taken from the server's rule
 * id constants.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes
{
    internal class PrizesDistributionRuleEnumConverter : GuidEnumConverter<PrizesDistributionRule>
    {
        /// <summary>
        /// The map has five entries; a rule absent from it has no guid for the base converter to
        /// use.
        /// </summary>
        public PrizesDistributionRuleEnumConverter(PrizesDistributionRuleIds ruleIds)
            : base(new Dictionary<PrizesDistributionRule, BLBaseGUID>
            {
                { PrizesDistributionRule.HalfEquallyHalfByChips, ruleIds.HalfEquallyHalfByChips },
                { PrizesDistributionRule.ReturnContributions, ruleIds.ReturnContributions },
                { PrizesDistributionRule.LowestPrizeRestByChips, ruleIds.LowestPrizeRestByChips },
                { PrizesDistributionRule.TakePrizePoolToHouse, ruleIds.TakePrizePoolToHouse },
                { PrizesDistributionRule.TicketToAll, ruleIds.TicketToAll }
            })
        {
        }
    }
}
