/*
 * Message sent after a successful bulk delete. It carries the alias list that the repository
 * returned.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes.Aliases;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes.View
{
    internal class AliasesDeletedMessage
    {
        /// <summary>
        /// Keeps the given list reference as is, without copying it.
        /// </summary>
        public AliasesDeletedMessage(IReadOnlyList<PromoCodeAlias> remainingAliases)
        {
            RemainingAliases = remainingAliases;
        }
        
        public IReadOnlyList<PromoCodeAlias> RemainingAliases { get; }
    }
}
