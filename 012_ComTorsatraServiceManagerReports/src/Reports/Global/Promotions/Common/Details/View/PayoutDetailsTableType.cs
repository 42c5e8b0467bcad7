/*
 * Lists the tables in a promo payout and profit summary: random bonus, credited tickets and game
 * bonus. Each has a resource key and a fixed value from 0 to 2.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;
using Com.Torsatra.ServiceManager.TransportLayer.Systems.Promotion.Log.PromoErrorEvent;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.TransportLayer.Systems.Promotion.Log.PromoEvent;
using PromoTransport = Com.Torsatra.ServiceManager.TransportLayer.Systems.Promotion.Log;
using PromoInstanceTransport = Com.Torsatra.ServiceManager.TransportLayer.Systems.Promotion.PromoInstance;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Details.View
{
    /// <summary>
    /// Values are explicit, so members can be reordered without changing their numbers. Random is 0
    /// and is therefore the default.
    /// </summary>
    public enum PayoutDetailsTableType
    {
        /// <summary>
        /// Random
        /// </summary>
        [EnumDescription("Promo Details View_SummaryPayoutAndProfit_RandomBonus")]
        Random = 0,
        /// <summary>
        /// Tickets
        /// </summary>
        [EnumDescription("Promo Details View_SummaryPayoutAndProfit_CreditedTickets")]
        Ticket = 1,
        /// <summary>
        /// Game event bonus
        /// </summary>
        [EnumDescription("Promo Details View_SummaryPayoutAndProfit_GameBonus")]
        GameBonus = 2,
    }
}
