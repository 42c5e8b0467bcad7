/*
 * Opens promotional code creation for the selected affiliate. Execute turns the summary row into a
 * BLUser whose UserType is the Webmaster type taken from the cached constants of the summary's
 * server, then runs PromotionalCodeActionLogic for that user with BLPromoCodeListItemForAffiliate
 * as the list item type.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Cashier.PromotionalCodes
{
    internal class CreatePromotionalCodeForAffiliateAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Add promotional code";
        }

        protected override string Permission => "Add affiliate promotional code (Affiliate Explorer)";

        /// <summary>
        /// Declared async void, so the caller gets no task to wait on; the cast throws for any
        /// selection that is not a BLWebmasterSummaryInfo.
        /// </summary>
        protected override async void Execute(BLBase selectedObject)
        {
            var summaryInfo = (BLWebmasterSummaryInfo)selectedObject;
            
            var server = summaryInfo.Server;
            // Constants are looked up per server, so the user type matches the server the summary
            // came from.
            var serverConstants = SessionDataCache.Instance[server].Constants;
            var userTypes = serverConstants.UserTypes;

            var user = new BLUser(server)
            {
                Name = summaryInfo.Account.ToString(),
                FullName = summaryInfo.FullName,
                Guid = summaryInfo.Guid,
                UserType = userTypes.Webmaster
            };
            
            // Both remaining arguments are passed as null.
            await new PromotionalCodeActionLogic(user, server, typeof(BLPromoCodeListItemForAffiliate)).Call(null, null);
        }
    }
}
