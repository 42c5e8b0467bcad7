/*
 * Read-only data of one promotion: its type id and own id, the deposit currency and payment
 * system, and the manual bonus settings as a read-only list. The list's element type is
 * BLBaseBonusSetting from the Promotions.Common namespace, written here as Common.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Config;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Reports.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Ticket;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Common;
using File = System.IO.File;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions
{
    /// <summary>
    /// Promotion interface.
    /// </summary>
    internal interface IPromotion
    {
        BLBaseGUID PromoTypeId { get; }
        BLBaseGUID PromotionId { get; }
        CurrencyCode DepositCurrencyCode { get; }
        BLBaseGUID DepositPaymentSystem { get; }
        IReadOnlyList<Common.BLBaseBonusSetting> ManualBonusSettings { get; }
    }
}
