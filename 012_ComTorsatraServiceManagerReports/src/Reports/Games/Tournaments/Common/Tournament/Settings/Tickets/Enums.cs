/*
 * Two ticket policy enums. Each member is tied to a resource key by its EnumDescription attribute,
 * and no member has an explicit number, so values follow declaration order.
 */
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.Tickets
{
    /// <summary>
    /// Values run DoNotUse 0, ReplaceOldOneIfNewStackIsLarger 1, UseForAdditionalBuyIn 2.
    /// Reordering or inserting members changes these numbers.
    /// </summary>
    public enum TicketAutoUsagePolicy
    {
        [EnumDescription("TicketAutoUsagePolicy_DoNotUse")]
        DoNotUse,
        [EnumDescription("TicketAutoUsagePolicy_ReplaceOldOneIfNewStackIsLarger")]
        ReplaceOldOneIfNewStackIsLarger,
        [EnumDescription("TicketAutoUsagePolicy_UseForAdditionalBuyIn")]
        UseForAdditionalBuyIn
    }

    /// <summary>
    /// Denied is 0, so an unset field reads as Denied. ReturnTicket is 1 and ReturnTm is 2.
    /// </summary>
    public enum TicketUnregPolicy
    {
        [EnumDescription("BLTicketUnregPolicy_Denied")]
        Denied,
        [EnumDescription("BLTicketUnregPolicy_ReturnTicket")]
        ReturnTicket,
        [EnumDescription("BLTicketUnregPolicy_ReturnTM")]
        ReturnTm
    }
}
