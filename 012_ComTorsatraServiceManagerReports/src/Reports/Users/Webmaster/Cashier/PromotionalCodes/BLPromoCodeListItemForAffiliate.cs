/*
 * Promotional code list item that keeps all data of BLPromoCodeListItem and only changes the
 * column order, with AffiliateLogin first. CreatePromotionalCodeForAffiliateAction passes this
 * type to PromotionalCodeActionLogic.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Cashier.PromotionalCodes
{
    [ClassVersion("1.8")]
    internal class BLPromoCodeListItemForAffiliate : BLPromoCodeListItem
    {
        protected BLPromoCodeListItemForAffiliate(TPromoCodeListItem transport, IServer server)
            : base(transport, server)
        {
        }

        protected BLPromoCodeListItemForAffiliate()
        {
        }
        
        #region BLReportBase overrides
        
        /// <summary>
        /// Each name refers to a property of the base list item; only the order is set here.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                "AffiliateLogin",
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
        #endregion
    }
}
