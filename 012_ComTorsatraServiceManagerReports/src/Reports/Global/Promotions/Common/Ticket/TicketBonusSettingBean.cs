/*
 * Bonus-setting bean that adds a callback invoked with a tournament's wallet id.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Ticket
{
    internal class TicketBonusSettingBean : BaseBonusSettingBean
    {
        public Action<BLBaseGUID> TournamentWalletChanged { get; set; }
    }
}
