/*
 * Opens the promo-code create and edit flows for one server by building a
 * PromotionalCodeActionLogic and awaiting its Call with the caller's callback. Add always starts
 * from the ExistingUser promo code type, while Edit starts from an existing code id with
 * OperationType.Edit.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes
{
    using System;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.Reports.Common.GUI;
    using BizLogic;

    internal class PromoCodeNavigationService
    {
        private readonly IServer server;

        public PromoCodeNavigationService(IServer server)
        {
            this.server = server;
        }

        public async void Add(Action<bool, BLPromoCodeListItem> action)
        {
            // The type id is read from the per-server session cache on each call, not stored in
            // the service.
            BLBaseGUID promoCodeTypeId = SessionDataCache.Instance[server].Constants.TransactionPromoCodeType.ExistingUser;
            var actionLogic = new PromotionalCodeActionLogic(server, typeof(BLPromoCodeListItem), promoCodeTypeId);
            await actionLogic.Call(action);
        }

        public async void Edit(BLBaseGUID promoCodeId, Action<bool, BLPromoCodeListItem> action)
        {
            var actionLogic = new PromotionalCodeActionLogic(promoCodeId, OperationType.Edit, server);
            await actionLogic.Call(action);
        }
    }
}
