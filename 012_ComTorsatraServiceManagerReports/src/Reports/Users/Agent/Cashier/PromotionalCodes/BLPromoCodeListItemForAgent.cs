/*
 * Agent version of the promotional code list row, which CreatePromotionalCodeForAgentAction passes
 * as the row type for agent codes. Field conversion is left to BLPromoCodeListItem, and this class
 * only sets the column order.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.PromotionalCodes
{
    [ClassVersion("1.8")]
    class BLPromoCodeListItemForAgent : BLPromoCodeListItem
    {
        protected BLPromoCodeListItemForAgent(TPromoCodeListItem transport, IServer server) : base(transport, server)
        {
        }

        protected BLPromoCodeListItemForAgent()
        {
        }

        /// <summary>
        /// Puts AgentLogin and CreatorLogin first. No listed name is declared in this class, so
        /// each must match a base row property.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                "AgentLogin",
                "CreatorLogin",
                "CreationDate",
                "Name",
                "Status",
                "RewardMemo",
                "UsageTypeMemo",
                "LimitsMemo",
                "UsageNumber",
                "StatusChangeDate"
            };
        }
    }
}
