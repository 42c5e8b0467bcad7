/*
 * Builds the unlock-lock panel for ticket bonuses. It hands the base control a comp-points control
 * captioned for CP and the ticket rake control, and leaves the two remaining slots null.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.GameBonus;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Lock;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Ticket
{
    internal class TicketBonusSettingControl : PromoBonusLockSettingsControl
    {
        public TicketBonusSettingControl(BasePromoBonusControl promoBonusControl) : base
        (
            promoBonusControl,
            new SingleCompPointsControl("CP to unlock bonus"),
            new TicketRakeControl(),
            null,
            null
        )
        {
        }
    }
}
