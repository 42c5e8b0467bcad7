using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Config;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Common.Data;
using Com.Torsatra.ServiceManager.Reports.Common.Dialogs;
using Com.Torsatra.ServiceManager.Reports.Common.Ftp;
using Com.Torsatra.ServiceManager.Reports.Common.Ftp.Common.Ftp;
using Com.Torsatra.ServiceManager.Reports.Common.Utils;
using Com.Torsatra.ServiceManager.Reports.MessageHandler;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Data.Document;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.History;
using Com.Torsatra.ServiceManager.Reports.Reports.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Ticket;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Ticket.CreditedTickets.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Respond;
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
        /// <summary>
        /// Only manual bonus settings are shown here, as a read-only list.
        /// </summary>
        IReadOnlyList<Common.BLBaseBonusSetting> ManualBonusSettings { get; }
    }
}
